namespace QuaviNia.XTime.Store.Enum.Store
{
    /// <summary>
    /// 合同认证状态
    /// </summary>
    public enum PrincipalCertStatus
    {
        /// <summary>未认证</summary>
        Uncertified = 0,
        /// <summary>认证中</summary>
        Certifying = 1,
        /// <summary>已认证</summary>
        Certified = 2,
        /// <summary>认证失败</summary>
        Failed = 3
    }
}

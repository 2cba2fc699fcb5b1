namespace QuaviNia.XTime.Store.Enum.Store
{
    /// <summary>
    /// 备付金账户开户状态
    /// </summary>
    public enum BfAccountRegisterStatus
    {
        /// <summary>申请中</summary>
        Applying = 0,
        /// <summary>开户成功</summary>
        Succeeded = 1,
        /// <summary>开户失败</summary>
        Failed = 2
    }
}

namespace QuaviNia.XTime.Store.Enum.Store
{
    /// <summary>
    /// 支付类型
    /// </summary>
    public enum PaymentType
    {
        /// <summary>个体户</summary>
        IndividualBusiness = 1,
        /// <summary>企业</summary>
        Enterprise = 2,
        /// <summary>事业单位</summary>
        PublicInstitution = 3,
        /// <summary>社会团体</summary>
        SocialOrganization = 4
    }
}

namespace QuaviNia.XTime.Store.Enum.Store
{
    /// <summary>
    /// 提现类型
    /// </summary>
    public enum WithdrawalType
    {
        /// <summary>个体户银行卡</summary>
        IndividualBankCard = 1,
        /// <summary>企业对公账户</summary>
        CorporateAccount = 2
    }
}

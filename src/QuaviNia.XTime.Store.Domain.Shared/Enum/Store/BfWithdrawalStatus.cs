namespace QuaviNia.XTime.Store.Enum.Store
{
    /// <summary>
    /// 备付金提现交易状态
    /// </summary>
    public enum BfWithdrawalStatus
    {
        /// <summary>处理中</summary>
        Processing = 0,
        /// <summary>交易成功</summary>
        Succeeded = 1,
        /// <summary>交易失败</summary>
        Failed = 2
    }
}

namespace QuaviNia.XTime.Store.Enum.Store
{
    /// <summary>
    /// 门店状态
    /// </summary>
    public enum StoreStatus
    {
        /// <summary>停用</summary>
        Disable = 0,
        /// <summary>正常</summary>
        Normal = 1
    }
}

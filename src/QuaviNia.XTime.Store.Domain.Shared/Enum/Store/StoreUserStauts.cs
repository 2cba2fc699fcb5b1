namespace QuaviNia.XTime.Store.Enum.Store
{
    /// <summary>
    /// 门店员工状态
    /// </summary>
    public enum StoreUserStauts
    {
        /// <summary>停用</summary>
        Disable = 0,
        /// <summary>正常</summary>
        Normal = 1
    }
}

namespace QuaviNia.XTime.Store.Enum.Appointment
{
    /// <summary>
    /// 预约商品状态
    /// </summary>
    public enum SKUStatus
    {
        /// <summary>下架</summary>
        OffShelf = 0,
        /// <summary>上架</summary>
        OnShelf = 1
    }
}

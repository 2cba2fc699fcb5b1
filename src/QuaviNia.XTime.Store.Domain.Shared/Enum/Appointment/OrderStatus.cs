namespace QuaviNia.XTime.Store.Enum.Appointment
{
    /// <summary>
    /// 预约状态
    /// </summary>
    public enum OrderStatus
    {
        /// <summary>已预约</summary>
        Reserved = 0,
        /// <summary>已到店</summary>
        Arrived = 1,
        /// <summary>已取消</summary>
        Cancelled = 2
    }
}

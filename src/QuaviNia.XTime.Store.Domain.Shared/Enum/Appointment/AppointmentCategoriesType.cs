namespace QuaviNia.XTime.Store.Enum.Appointment
{
    /// <summary>
    /// 预约类型配置类型
    /// </summary>
    public enum AppointmentCategoriesType
    {
        /// <summary>单选</summary>
        Single = 0,
        /// <summary>多选</summary>
        Multiple = 1
    }
}

namespace QuaviNia.XTime.Store
{
    /// <summary>
    /// 门店属性
    /// </summary>
    public static class  StoreDbProperties
    {
        /// <summary>
        /// 数据库连接名称
        /// </summary>
        public const string ConnectionStringName = "Store";
        /// <summary>
        /// 数据库表名前缀
        /// </summary>
        public static string DbTablePrefix { get; set; } = "Store";
        /// <summary>
        /// 数据库表SCHEMA
        /// </summary>
        public static string? DbSchema { get; set; } = null;
    }
}

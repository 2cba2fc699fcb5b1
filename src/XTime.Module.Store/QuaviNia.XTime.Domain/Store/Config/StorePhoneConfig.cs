using Volo.Abp.Settings;

namespace QuaviNia.XTime.Store.Store.Config
{
    /// <summary>
    /// 门店系列手机配置信息
    /// </summary>
    public class StorePhoneConfig
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 手机号码
        /// </summary>
        public string Phone { get; set; }
    }
}

using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Store
{
    /// <summary>
    /// 门店共享层模块
    /// </summary>
    public class StoreDomainSharedModule : AbpModule
    {

    }
}

using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Store.MemoryDb
{
    /// <summary>
    /// 门店内存数据层模块：数据保存在内存中，应用运行期间有效
    /// </summary>
    [DependsOn(typeof(StoreDomainModule))]
    public class StoreMemoryDbModule : AbpModule
    {

    }
}

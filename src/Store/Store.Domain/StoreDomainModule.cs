using Volo.Abp.Domain;
using Volo.Abp.Modularity;
using QuaviNia.XTime.CMS;
using QuaviNia.XTime.Company;
using QuaviNia.XTime.Site;
using QuaviNia.XTime.Personage;
using QuaviNia.XTime.Shop;
using QuaviNia.XTime.Spider;
using QuaviNia.XTime.Wechat;
using QuaviNia.XTime.Wechat.API;

namespace QuaviNia.XTime.Store
{
    /// <summary>
    /// 门店领域层模块
    /// </summary>
    [DependsOn(
        typeof(AbpDddDomainModule),
        typeof(StoreDomainSharedModule),

        typeof(SiteDomainSharedModule),

        typeof(ShopDomainModule),

        typeof(CompanyDomainSharedModule),
        typeof(CMSDomainSharedModule),
        typeof(APIDomainSharedModule),
        typeof(PersonageDomainModule),
        typeof(SpiderDomainModule)
        )]
    public class StoreDomainModule : AbpModule
    {

    }
}

/*
 * Seeds the store module record once, with no tenant filter applied. If any module with code
 * "XTime.Store" already exists, it returns without change. Otherwise it builds a ModuleConfig with
 * empty application and role lists and a single client navigation entry for "SystemManageWeb".
 * That entry is a store-management menu with one child list page. The config is serialized to JSON
 * and handed to ModulesManager.CreateAsync.
 */
using System.Threading.Tasks;
using Volo.Abp.Data;
using Volo.Abp.DependencyInjection;
using Volo.Abp.MultiTenancy;
using QuaviNia.XTime.Module.Dtos;
using QuaviNia.XTime.Module.Module;
using QuaviNia.XTime.Module.Module.Manager;
using QuaviNia.XTime.Enum;
using QuaviNia.XTime.Module.Enum.Module.Modules;
using QuaviNia.XTime.Helper;
using System.Linq;

namespace QuaviNia.XTime.Store.Settings
{
    public class ModulesDataSeedContributor : IDataSeedContributor, ITransientDependency
    {
        private readonly ModulesManager _modulesManager;

        private readonly DataFilter _dataFilter;

        private readonly IModulesRepository _modulesRepository;

        public ModulesDataSeedContributor(
            ModulesManager modulesManager,
            DataFilter dataFilter,
            IModulesRepository modulesRepository)
        {
            _modulesManager = modulesManager;
            _dataFilter = dataFilter;
            _modulesRepository = modulesRepository;
        }

        public async Task SeedAsync(DataSeedContext context)
        {
            // Turns off the multi-tenant filter so the lookup below finds the module under any
            // tenant. Disposal at method exit restores the filter.
            using var tenantFilter = _dataFilter.Disable<IMultiTenant>();

            // This check keeps seeding idempotent. Repeated seed runs create the module only once.
            var module = await _modulesRepository.GetListAsync(x => x.Code == "XTime.Store").ConfigureAwait(false);

            if (module.Any())
            {
                return;
            }

            ModuleConfig moduleConfig = new ModuleConfig();

            // Each collection is assigned explicitly so the serialized config holds empty lists
            // for these members.
            moduleConfig.Applications = new System.Collections.Generic.List<ModuleConfigApplication>();

            moduleConfig.Roles = new System.Collections.Generic.List<ModuleConfigRole>();

            moduleConfig.ClientNavigations = new System.Collections.Generic.List<ModuleConfigNavigation>();

            System.Collections.Generic.List<ModuleConfigNavigationsDto> systemNavigations = new System.Collections.Generic.List<ModuleConfigNavigationsDto>();

            // Codes come from Guid.NewGuid. Because the guard above allows only one seeding, the
            // codes are generated once and then persisted.
            ModuleConfigNavigationsDto storeNav = new ModuleConfigNavigationsDto()
            {
                Title = "门店管理",
                Code = System.Guid.NewGuid().ToString(),
                ICO = "circle",
                Url = "stores",
                Parameter = string.Empty,
                Permission = "XTime.Admin.Stores",
                PageFilePath = string.Empty,
                TargetType = TargetType.Self,
                IsShow = true,
                IsRecommend = true,
                CacheAble = true,
                Highlight = string.Empty,
                Redirect = string.Empty,
                Meta = string.Empty,
                Sort = 100
            };

            storeNav.ChildNavigations = new System.Collections.Generic.List<ModuleConfigNavigationsDto>();

            storeNav.ChildNavigations.Add(new ModuleConfigNavigationsDto
            {
                Title = "门店列表",
                Code = System.Guid.NewGuid().ToString(),
                ICO = "list",
                Url = "stores-list",
                Parameter = string.Empty,
                Permission = "XTime.Admin.Stores",
                PageFilePath = "/modules/store/pages/stores/index",
                TargetType = TargetType.Self,
                IsShow = true,
                IsRecommend = true,
                CacheAble = true,
                Highlight = string.Empty,
                Redirect = string.Empty,
                Meta = string.Empty,
                Sort = 99
            });

            systemNavigations.Add(storeNav);

            ModuleConfigNavigation navigationSystem = new ModuleConfigNavigation()
            {
                ApplicationClientCode = "SystemManageWeb",
                IsHost = false,
                Navigations = systemNavigations
            };

            moduleConfig.ClientNavigations.Add(navigationSystem);

            // The module code passed here matches the code checked by the guard. It is created
            // with Running status, Common type and the serialized navigation config.
            await _modulesManager.CreateAsync("门店模块", "XTime.Store", "门店模块", "门店模块", "admin@admin.com", "admin", "13888888888", string.Empty, JsonHelper.SerializeObject(moduleConfig), string.Empty, ModuleStatus.Running, ModuleType.Common, 10000).ConfigureAwait(false);
        }
    }
}

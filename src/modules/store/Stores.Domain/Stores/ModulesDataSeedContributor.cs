/*
 * Seeds the store module record once. With tenant filtering switched off, it searches every
 * tenant's modules for the code "XTime.Store" and stops if any match. Otherwise it builds a module
 * configuration with one top-level navigation entry holding one child entry, serializes it to
 * JSON, and passes it to ModulesManager.CreateAsync as an active system module. Running the check
 * before the create is what lets the seeder run repeatedly without adding a second store module.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Data;
using Volo.Abp.DependencyInjection;
using Volo.Abp.MultiTenancy;
using QuaviNia.XTime.Enum;
using QuaviNia.XTime.Helper;
using QuaviNia.XTime.Module.Dtos;
using QuaviNia.XTime.Module.Module;
using QuaviNia.XTime.Module.Module.Manager;

namespace QuaviNia.XTime.Store
{
    /// <summary>
    /// 门店模块数据种子服务
    /// </summary>
    public class ModulesDataSeedContributor : IDataSeedContributor
    {
        /// <summary>
        /// Creates the module record; this class never writes to the repository itself.
        /// </summary>
        private readonly ModulesManager _modulesManager;
        /// <summary>
        /// Used only to switch off the IMultiTenant filter for the existence check and the create
        /// call.
        /// </summary>
        private readonly DataFilter _dataFilter;
        
        /// <summary>
        /// 仓储
        /// </summary>
        private readonly IModulesRepository _modulesRepository;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ModulesDataSeedContributor(ModulesManager modulesManager,
            DataFilter dataFilter, IModulesRepository modulesRepository)
        {
            _modulesManager = modulesManager;
            _dataFilter = dataFilter;
            _modulesRepository = modulesRepository;
        }


        /// <summary>
        /// 功能种子异步初始化
        /// </summary>
        /// <param name="context">上下文</param>
        public async Task SeedAsync(DataSeedContext context)
        {
            // Disposing at method end restores the filter, so both the lookup and CreateAsync run
            // with it off and see rows of every tenant and the host.
            using var tenantFilter = _dataFilter.Disable<IMultiTenant>();

            //判断门店模块是否存在
            var module = await _modulesRepository.GetListAsync(x => x.Code == "XTime.Store").ConfigureAwait(false);

            // An existing record in any tenant counts as seeded, and its stored configuration is
            // not compared, so later edits to the navigation below never reach an already seeded
            // database.
            if (module.Any())
            {
                return;
            }

            // Only Navigations is filled in; every other member keeps its default before
            // serialization.
            var moduleConfig = new ModuleConfig();

            // Assigned explicitly so the Add further down has a list to add to.
            moduleConfig.Navigations = new List<ModuleConfigNavigationsDto>();
            // Code is a new GUID string on each seed, so separately seeded databases get different
            // codes for the same entry. This entry has no page file, and its Sort of 100 sits next
            // to the child's 99.
            var storeNav = new ModuleConfigNavigationsDto
            {
                Title = "门店管理",
                Code = Guid.NewGuid().ToString(),
                ICO = "circle",
                Url = "stores",
                Parameter = string.Empty,
                Permission = "XTime.Admin.Stores",
                PageFilePath = string.Empty,
                TargetType = TargetType.ShellPage,
                IsShow = true,
                IsRecommend = true,
                CacheAble = true,
                Highlight = string.Empty,
                Redirect = string.Empty,
                Meta = string.Empty,
                Sort = 100
            };
            // The child list lives on the parent entry, so the list page is nested under store
            // management.
            storeNav.ChildNavigations = new List<ModuleConfigNavigationsDto>();

            // Points at the store list page and reuses the parent's permission string.
            storeNav.ChildNavigations.Add(new ModuleConfigNavigationsDto
            {
                Title = "门店列表",
                Code = Guid.NewGuid().ToString(),
                ICO = "list",
                Url = "stores-list",
                Parameter = string.Empty,
                Permission = "XTime.Admin.Stores",
                PageFilePath = "/modules/store/pages/stores/index",
                TargetType = TargetType.ShellPage,
                IsShow = true,
                IsRecommend = true,
                CacheAble = true,
                Highlight = string.Empty,
                Redirect = string.Empty,
                Meta = string.Empty,
                Sort = 99
            });


            // Exactly one top-level entry is added.
            moduleConfig.Navigations.Add(storeNav);

            // Arguments are positional, so their order must match CreateAsync. The configuration
            // travels as the JSON string produced here.
            await _modulesManager.CreateAsync("门店模块", "XTime.Store", "门店模块",
                 "门店模块",
                "admin@admin.com",
                "admin", "13888888888", string.Empty, JsonHelper.SerializeObject(moduleConfig), string.Empty,
                Module.Enum.Module.Modules.ModuleStatus.Active, Module.Enum.Module.Modules.ModuleType.System, 10000)
                .ConfigureAwait(false);
        }

    }
}

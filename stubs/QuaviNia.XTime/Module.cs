// Stand-in for the XTime platform's Module module (the registry of installed modules) and the empty modules that Store depends on.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviNia.XTime.Enum;
using QuaviNia.XTime.Module.Enum.Module.Modules;
using Volo.Abp.Data;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Services;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Module.Enum.Module.Modules
{
    public enum ModuleStatus
    {
        Active = 0,
        Running = 1
    }

    public enum ModuleType
    {
        Common = 0,
        System = 1
    }
}

namespace QuaviNia.XTime.Module.Dtos
{
    public class ModuleConfig
    {
        public List<ModuleConfigApplication> Applications { get; set; }

        public List<ModuleConfigRole> Roles { get; set; }

        public List<ModuleConfigNavigation> ClientNavigations { get; set; }

        public List<ModuleConfigNavigationsDto> Navigations { get; set; }
    }

    public class ModuleConfigApplication { }

    public class ModuleConfigRole { }

    public class ModuleConfigNavigation
    {
        public string ApplicationClientCode { get; set; }

        public bool IsHost { get; set; }

        public List<ModuleConfigNavigationsDto> Navigations { get; set; }
    }

    public class ModuleConfigNavigationsDto
    {
        public string Title { get; set; }
        public string Code { get; set; }
        public string ICO { get; set; }
        public string Url { get; set; }
        public string Parameter { get; set; }
        public string Permission { get; set; }
        public string PageFilePath { get; set; }
        public TargetType TargetType { get; set; }
        public bool IsShow { get; set; }
        public bool IsRecommend { get; set; }
        public bool CacheAble { get; set; }
        public string Highlight { get; set; }
        public string Redirect { get; set; }
        public string Meta { get; set; }
        public int Sort { get; set; }
        public List<ModuleConfigNavigationsDto> ChildNavigations { get; set; }
    }
}

namespace QuaviNia.XTime.Module.Module
{
    /// <summary>模块</summary>
    public class Modules(Guid id) : Entity<Guid>(id)
    {
        public string Name { get; init; }
        public string Code { get; init; }
        public string Title { get; init; }
        public string Synopsis { get; init; }
        public string Email { get; init; }
        public string Contact { get; init; }
        public string Phone { get; init; }
        public string Logo { get; init; }
        public string Config { get; init; }
        public string Remark { get; init; }
        public ModuleStatus Status { get; init; }
        public ModuleType Type { get; init; }
        public int Sort { get; init; }
    }

    public interface IModulesRepository : IRepository<Modules, Guid>;

    public class ModulesRepository(DataFilter dataFilter) : InMemoryRepository<Modules, Guid>(dataFilter), IModulesRepository;
}

namespace QuaviNia.XTime.Module.Module.Manager
{
    public class ModulesManager(IModulesRepository modulesRepository) : DomainService
    {
        /// <summary>创建模块并保存</summary>
        public Task<Modules> CreateAsync(string name, string code, string title, string synopsis, string email, string contact, string phone,
            string logo, string config, string remark, ModuleStatus status, ModuleType type, int sort)
        {
            return modulesRepository.InsertAsync(new Modules(GuidGenerator.Create())
            {
                Name = name, Code = code, Title = title, Synopsis = synopsis, Email = email, Contact = contact, Phone = phone,
                Logo = logo, Config = config, Remark = remark, Status = status, Type = type, Sort = sort
            });
        }
    }
}

namespace QuaviNia.XTime.Shop
{
    public class ShopDomainModule : AbpModule { }
}

namespace QuaviNia.XTime.Company
{
    public class CompanyDomainSharedModule : AbpModule { }
}

namespace QuaviNia.XTime.CMS
{
    public class CMSDomainSharedModule : AbpModule { }
}

namespace QuaviNia.XTime.Wechat.API
{
    public class APIDomainSharedModule : AbpModule { }
}

namespace QuaviNia.XTime.Personage
{
    public class PersonageDomainModule : AbpModule { }
}

namespace QuaviNia.XTime.Spider
{
    public class SpiderDomainModule : AbpModule { }
}

// Stand-in for the XTime platform's Site module: its business exceptions, channels and regions with in-memory repositories.
using System;
using Volo.Abp;
using Volo.Abp.Data;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Site
{
    public class SiteDomainSharedModule : AbpModule { }
}

namespace QuaviNia.XTime.Site.Exceptions
{
    public class ParameterTypeErrorException(string name) : BusinessException("XTime.Site:ParameterTypeError", $"{name}参数类型错误");

    public class ParameterValueErrorException(string name) : BusinessException("XTime.Site:ParameterValueError", $"{name}参数值错误");

    public class DataNotExistsErrorException(string name) : BusinessException("XTime.Site:DataNotExistsError", $"{name}数据不存在");

    public class DataAlreadyExistsErrorException(string name) : BusinessException("XTime.Site:DataAlreadyExistsError", $"{name}数据已存在");
}

namespace QuaviNia.XTime.Site.Site
{
    /// <summary>频道</summary>
    public class Channels(Guid id, Guid siteId) : Entity<Guid>(id)
    {
        public Guid SiteId { get; set; } = siteId;
    }

    public interface IChannelsRepository : IRepository<Channels, Guid>;

    public class ChannelsRepository(DataFilter dataFilter) : InMemoryRepository<Channels, Guid>(dataFilter), IChannelsRepository;
}

namespace QuaviNia.XTime.Site.Common
{
    /// <summary>行政区域：省、市、区县，由ParentId相连</summary>
    public class Regions(int id, int parentId, string name, string code) : Entity<int>(id)
    {
        public int ParentId { get; set; } = parentId;

        public string Name { get; set; } = name;

        public string Code { get; set; } = code;
    }

    public interface IRegionsRepository : IRepository<Regions, int>;

    public class RegionsRepository(DataFilter dataFilter) : InMemoryRepository<Regions, int>(dataFilter), IRegionsRepository;
}

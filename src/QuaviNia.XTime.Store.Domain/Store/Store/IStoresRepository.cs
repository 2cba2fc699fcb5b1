using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Store.Store;

/// <summary>
/// 门店仓储
/// </summary>
public interface IStoresRepository : IRepository<Stores, Guid>
{
}

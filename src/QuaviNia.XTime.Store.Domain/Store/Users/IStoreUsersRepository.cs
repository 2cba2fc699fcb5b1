using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Store.Store;

/// <summary>
/// 门店员工仓储
/// </summary>
public interface IStoreUsersRepository : IRepository<Users>
{
}

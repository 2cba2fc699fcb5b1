using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Store.Store
{
    /// <summary>
    /// 门店客户仓储
    /// </summary>
    public interface IStoreCustomersRepository : IRepository<Customers>
    {
    }
}

using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Store.Store
{
    /// <summary>
    /// 门店订单仓储
    /// </summary>
    public interface IStoreOrdersRepository : IRepository<Orders>
    {
    }
}

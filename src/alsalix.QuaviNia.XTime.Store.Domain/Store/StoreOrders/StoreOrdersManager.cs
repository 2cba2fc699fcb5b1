/*
 * Records which order belongs to which store. CreateAsync inserts a new pairing of store id and
 * order id, and GetAsync looks that pairing up by order id.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Services;

namespace QuaviNia.XTime.Store.Store.Manager;

public class StoreOrdersManager
    : DomainService
{
    private readonly IStoreOrdersRepository _storeOrdersRepository;

    public StoreOrdersManager(IStoreOrdersRepository storeOrdersRepository)
    {
        _storeOrdersRepository = storeOrdersRepository;
    }

    public async Task<Orders> CreateAsync(
        Guid storeId,
        Guid orderId)
    {
        var storeOrders = new Orders(
            storeId,
            orderId);

        return await _storeOrdersRepository.InsertAsync(storeOrders).ConfigureAwait(false);
    }

    public async Task<Orders> GetAsync(Guid orderId)
    {
        // Yields null when no pairing exists for the order.
        return await this._storeOrdersRepository.FindAsync(x => x.OrderId == orderId).ConfigureAwait(false);
    }
}

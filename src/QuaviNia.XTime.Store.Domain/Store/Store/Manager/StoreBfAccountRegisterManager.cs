/*
 * Creates store account register records and later changes their status or payment channel through
 * the repository. CreateAsync takes the id from the caller and inserts the new entity. Both update
 * methods change the entity passed in and save it, leaving its other fields as they were.
 */
using System;
using System.Threading.Tasks;
using QuaviNia.XTime.Store.Enum.Store;
using QuaviNia.XTime.Store.Store;
using Volo.Abp.Domain.Services;

namespace QuaviNia.XTime.Store.Store.Manager;
public class StoreBfAccountRegisterManager : DomainService
{
    private readonly IStoreBfAccountRegisterRepository _storeBfAccountRegisterRepository;

    public StoreBfAccountRegisterManager(IStoreBfAccountRegisterRepository storeBfAccountRegisterRepository)
    {
        _storeBfAccountRegisterRepository = storeBfAccountRegisterRepository;
    }
    public async Task<BfAccountRegister> CreateAsync(Guid id, Guid storeId, Guid registerId,
        Guid paymentChannelsId, Guid applicationClientId, BfAccountRegisterStatus status)
    {
        var item=new BfAccountRegister(id, storeId, registerId, paymentChannelsId, applicationClientId, status);
        return await _storeBfAccountRegisterRepository.InsertAsync(item).ConfigureAwait(false);
    }

    /// <summary>
    /// Changes only the status; PaymentChannelsId keeps its current value.
    /// </summary>
    public async Task<BfAccountRegister> UpdateStatusAsync(BfAccountRegister bfAccountRegister, BfAccountRegisterStatus status)
    {
        bfAccountRegister.Status = status;
        return await _storeBfAccountRegisterRepository.UpdateAsync(bfAccountRegister).ConfigureAwait(false);
    }

    /// <summary>
    /// Moves the record to another payment channel and sets its status in a single save.
    /// </summary>
    public async Task<BfAccountRegister> UpdateAsync(BfAccountRegister bfAccountRegister, Guid paymentChannelsId, BfAccountRegisterStatus status)
    {
        bfAccountRegister.PaymentChannelsId = paymentChannelsId;
        bfAccountRegister.Status = status;
        return await _storeBfAccountRegisterRepository.UpdateAsync(bfAccountRegister).ConfigureAwait(false);
    }
}

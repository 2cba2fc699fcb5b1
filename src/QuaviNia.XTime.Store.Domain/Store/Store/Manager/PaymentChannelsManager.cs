/*
 * Creates a payment channel for a store and application client, and inserts it through the
 * repository.
 */
using System;
using System.Threading.Tasks;
using QuaviNia.XTime.Enum;
using QuaviNia.XTime.Store.Store;
using Volo.Abp.Domain.Services;

namespace QuaviNia.XTime.Store.Store.Manager;
public class PaymentChannelsManager : DomainService
{
    private readonly IStorePaymentChannelsRepository _storePaymentChannelsRepository;
    public PaymentChannelsManager(IStorePaymentChannelsRepository storePaymentChannelsRepository)
    {
        _storePaymentChannelsRepository = storePaymentChannelsRepository;
    }

    public async Task<PaymentChannels> CreateAsync(Guid storeId, Guid applicationClientId, Guid paymentDitchId,
        string name, string code, string logo, string synopsis, string config)
    {
        // The id comes from the domain service's GuidGenerator, not from the caller. The last
        // three arguments are fixed, so every channel created here starts with the same false and
        // 0 values and with Status.Enable.
        var item = new PaymentChannels(GuidGenerator.Create(), storeId, applicationClientId, paymentDitchId, name, code, logo, synopsis, config, false, 0, Status.Enable);

        return await _storePaymentChannelsRepository.InsertAsync(item).ConfigureAwait(false); 
    }

}

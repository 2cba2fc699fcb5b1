using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Store.Store
{
    /// <summary>
    /// 支付渠道(线下)仓储
    /// </summary>
    public interface IStorePaymentChannelsRepository : IRepository<PaymentChannels, Guid>
    {
    }
}

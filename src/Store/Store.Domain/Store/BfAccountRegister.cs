/*
 * Records a request to open a reserve-fund account for a store: the registration request, payment
 * channel and application client it came from, and its current status. It is a fully audited
 * aggregate root keyed by Guid. Its setters and constructor are internal, so only code in the same
 * assembly can create or change it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;
using QuaviNia.XTime.Store.Enum.Store;

namespace QuaviNia.XTime.Store.Store
{
    /// <summary>
    /// 备付金账户开户
    /// </summary>
    public class BfAccountRegister : FullAuditedAggregateRoot<Guid>, IMultiTenant
    {

        public Guid? TenantId { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public Guid StoreId { get; internal set; }

        /// <summary>开户请求Id</summary>
        public Guid RegisterId { get; internal set; }

        /// <summary>
        /// 申请的支付渠道
        /// </summary>
        public Guid PaymentChannelsId { get; internal set; }

        /// <summary>
        /// 调用的应用程序客户端Id
        /// </summary>
        public Guid ApplicationClientId { get; internal set; }

        /// <summary>状态</summary>
        public BfAccountRegisterStatus Status { get; internal set; }

        protected BfAccountRegister()
        {
        }

        /// <summary>
        /// TenantId is not set here, so the creating code must assign it separately when the record
        /// belongs to a tenant.
        /// </summary>
        internal BfAccountRegister(Guid id, Guid storeId, Guid registerId, Guid paymentChannelsId, Guid applicationClientId, BfAccountRegisterStatus status) : base(id)
        {
            StoreId = storeId;
            RegisterId = registerId;
            PaymentChannelsId = paymentChannelsId;
            ApplicationClientId = applicationClientId;
            Status = status;
        }
    }
}

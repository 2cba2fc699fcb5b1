/*
 * Stores one store appointment for a user and a SKU as a fully audited, multi-tenant aggregate
 * root. Status passes through SetStatus and remark through SetRemark, both in the constructor and
 * in the public ChangeStatus and ChangeRemark methods. UserId has a private setter, so only the
 * constructor assigns it. No, the SKU snapshot fields, Status, Message and Remark have internal
 * setters, so code outside this assembly changes status and remark only through the Change
 * methods. Both Change methods return the same instance, so calls can be chained.
 */
using Volo.Abp;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;
using System;
using QuaviNia.XTime.Store.Enum.Appointment;
using System.ComponentModel.DataAnnotations;
using QuaviNia.XTime.Site.Exceptions;

namespace QuaviNia.XTime.Store.Appointment
{
    /// <summary>
    /// 门市预约表
    /// </summary>
    public class AppointmentOrders : FullAuditedAggregateRoot<Guid>, IMultiTenant
    {
        /// <summary>
        /// 租户Id
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// 站点Id
        /// </summary>
        public Guid SiteId { get; set; }

        /// <summary>
        /// 频道Id
        /// </summary>
        public Guid ChannelId { get; set; }

        /// <summary>
        /// 门店Id
        /// </summary>
        public Guid StoreId { get; set; }

        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid UserId { get; private set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 预约开始时间
        /// </summary>
        public DateTime AppointmentStartDateTime { get; set; }

        /// <summary>
        /// 预约结束时间
        /// </summary>
        public DateTime AppointmentEndDateTime { get; set; }

        /// <summary>
        /// 预约客户手机号
        /// </summary>
        public string AppointmentPhone { get; set; }

        /// <summary>
        /// 预约单号
        /// </summary>
        [MaxLength(32)]
        public string No { get; internal set; }

        /// <summary>
        /// 商品Id
        /// </summary>
        public Guid SKUId { get; set; }

        /// <summary>
        /// 商品标题
        /// </summary>
        [MaxLength(200)]
        public string SKUTitle { get; internal set; }

        /// <summary>
        /// 商品编码
        /// </summary>
        [MaxLength(50)]
        public string SKUCode { get; internal set; }

        /// <summary>
        /// 条形码
        /// </summary>
        [MaxLength(100)]
        public string SKUBarCode { get; internal set; }

        /// <summary>
        /// 商品属性
        /// </summary>
        public string SKUAttributes { get; set; }

        /// <summary>
        /// 预约状态
        /// </summary>
        public OrderStatus Status { get; internal set; }

        /// <summary>
        /// 备注信息
        /// </summary>
        [MaxLength(200)]
        public string Message { get; internal set; }

        /// <summary>
        /// 标记信息
        /// </summary>
        [MaxLength(200)]
        public string Remark { get; internal set; }

        /// <summary>
        /// 配置信息
        /// </summary>
        public string Config { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        protected AppointmentOrders() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public AppointmentOrders(
            Guid id,
            Guid? tenantId,
            Guid siteId,
            Guid channelId,
            Guid storeId,
            Guid userId,
            string userName,
            DateTime appointmentStartDateTime,
            DateTime appointmentEndDateTime,
            string appointmentPhone,
            string no,
            Guid sKUId,
            string sKUTitle,
            string sKUCode,
            string sKUBarCode,
            string sKUAttributes,
            OrderStatus status,
            string message,
            string remark,
            string config)
            : base(id)
        {
            // The fields are plain copies of the arguments. Status and Remark are the exceptions
            // and use the private setters below.
            TenantId = tenantId;
            SiteId = siteId;
            ChannelId = channelId;
            StoreId = storeId;
            UserId = userId;
            UserName = userName;
            AppointmentStartDateTime = appointmentStartDateTime;
            AppointmentEndDateTime = appointmentEndDateTime;
            AppointmentPhone = appointmentPhone;
            No = no;
            SKUId = sKUId;
            SKUTitle = sKUTitle;
            SKUCode = sKUCode;
            SKUBarCode = sKUBarCode;
            SKUAttributes = sKUAttributes;
            // An undefined status throws here, so the constructor never produces an order with an
            // invalid status.
            SetStatus(status);
            Message = message;
            SetRemark(remark);
            Config = config;
        }

        /// <summary>
        /// 修改预约状态
        /// </summary>
        public AppointmentOrders ChangeStatus(OrderStatus status)
        {
            // Delegates to SetStatus so that a change and a construction apply the same enum
            // check.
            SetStatus(status);
            return this;
        }

        /// <summary>
        /// The only path that writes Status. The constructor and ChangeStatus both go through it.
        /// </summary>
        private AppointmentOrders SetStatus(OrderStatus status)
        {
            // Enum.IsDefined rejects values that are not declared members. For example,
            // (OrderStatus)999 throws ParameterTypeErrorException("status"), and Status keeps its
            // previous value.
            if (!System.Enum.IsDefined(typeof(OrderStatus), status))
            {
                throw new ParameterTypeErrorException("status");
            }
            Status = status;
            return this;
        }

        /// <summary>
        /// 修改标记信息
        /// </summary>
        public AppointmentOrders ChangeRemark(string remark)
        {
            // Any string is accepted, including null or an empty one. The MaxLength(200) attribute
            // is not checked on this path.
            SetRemark(remark);
            return this;
        }

        /// <summary>
        /// Remark has no validation, unlike Status. This method is the single place to add a check
        /// if one becomes necessary.
        /// </summary>
        private AppointmentOrders SetRemark(string remark)
        {
            Remark = remark;
            return this;
        }
    }
}

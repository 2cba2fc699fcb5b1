/*
 * Holds the extended description of an appointment SKU, with tenant, site, channel and store
 * context. It is soft-deletable and keyed by SKUId alone.
 */
using System;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.Store.Appointment
{
    /// <summary>
    /// 门市预约商品扩展表
    /// </summary>
    public class AppointmentSKUInfos : Entity, IMultiTenant, ISoftDelete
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
        /// 商品Id
        /// </summary>
        public Guid SKUId { get; set; }

        /// <summary>
        /// 商品介绍
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Required by ISoftDelete. Deleted rows are hidden by ABP's soft-delete filter.
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// 获取主键。
        /// </summary>
        public override object[] GetKeys()
        {
            // Because SKUId alone is the key, each SKU has at most one description row, even if
            // different stores or channels are set.
            return new object[] { this.SKUId };
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        protected AppointmentSKUInfos() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public AppointmentSKUInfos(
            Guid? tenantId,
            Guid siteId,
            Guid channelId,
            Guid storeId,
            Guid sKUId,
            string description)
        {
            // Every value is copied unchecked, so an empty SKUId or a null description is stored
            // as given.
            TenantId = tenantId;
            SiteId = siteId;
            ChannelId = channelId;
            StoreId = storeId;
            SKUId = sKUId;
            Description = description;
        }
    }
}

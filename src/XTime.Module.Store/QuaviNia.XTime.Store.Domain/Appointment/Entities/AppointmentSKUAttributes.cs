/*
 * Links a SKU to an appointment attribute for a store. The link is tenant-scoped and
 * soft-deletable, and its composite key is made of SKUId and AttributeId.
 */
using System;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.Store.Appointment
{
    /// <summary>
    /// 门市预约商品属性对应表
    /// </summary>
    public class AppointmentSKUAttributes : Entity, IMultiTenant, ISoftDelete
    {
        /// <summary>
        /// 租户Id
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// 门店Id
        /// </summary>
        public Guid StoreId { get; set; }

        /// <summary>
        /// 商品Id
        /// </summary>
        public Guid SKUId { get; set; }

        /// <summary>
        /// 商品属性Id
        /// </summary>
        public Guid AttributeId { get; set; }

        /// <summary>
        /// 获取主键。
        /// </summary>
        public override object[] GetKeys()
        {
            // StoreId is not part of the key. Each pair of SKUId and AttributeId can therefore
            // exist only once, whatever the store.
            return new object[] { this.SKUId, this.AttributeId };
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        protected AppointmentSKUAttributes() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        internal AppointmentSKUAttributes(
            Guid? tenantId,
            Guid storeId,
            Guid sKUId,
            Guid attributeId)
        {
            // The constructor is internal, so only code in this assembly can create a link.
            TenantId = tenantId;
            StoreId = storeId;
            SKUId = sKUId;
            AttributeId = attributeId;
        }

        /// <summary>
        /// Required by ISoftDelete and set to false on construction. ABP's filter hides rows marked
        /// as deleted.
        /// </summary>
        public bool IsDeleted { get; set; }
    }
}

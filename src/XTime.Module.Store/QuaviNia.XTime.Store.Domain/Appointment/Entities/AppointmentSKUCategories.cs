/*
 * Links a SKU to an appointment category in a store. The link is tenant-scoped and soft-deletable,
 * and SKUId and CategoryId form its composite key.
 */
using System;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.Store.Appointment
{
    /// <summary>
    /// 门市预约商品类型对应表
    /// </summary>
    public class AppointmentSKUCategories : Entity, IMultiTenant, ISoftDelete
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
        public Guid SKUId { get; internal set; }

        /// <summary>
        /// 预约类型Id
        /// </summary>
        public Guid CategoryId { get; internal set; }
        /// <summary>
        /// Required by ISoftDelete. While the soft-delete filter is on, rows set to true are
        /// excluded from queries.
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// 获取主键。
        /// </summary>
        public override object[] GetKeys()
        {
            // StoreId is left out of the key. A SKU can therefore be linked to a given category
            // only once, across all stores.
            return new object[] { SKUId, CategoryId };
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        protected AppointmentSKUCategories() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public AppointmentSKUCategories(
            Guid? tenantId,
            Guid storeId,
            Guid sKUId,
            Guid categoryId)
        {
            // SKUId and CategoryId have internal setters, so after construction only this assembly
            // can change the key values.
            TenantId = tenantId;
            StoreId = storeId;
            SKUId = sKUId;
            CategoryId = categoryId;
        }
    }
}

/*
 * Links a store to an attribute for a tenant, identified by the StoreId and AttributeId pair
 * returned by GetKeys, with a soft-delete flag. The public constructor sets all four values,
 * including whether the link starts out deleted.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.Store.Store
{
    /// <summary>
    /// 门店属性
    /// </summary>
    public class StoreAttributes : Entity, IMultiTenant, ISoftDelete
    {
        public Guid? TenantId { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public Guid StoreId { get; set; }

        /// <summary>
        /// 属性ID
        /// </summary>
        public Guid AttributeId { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Each store-attribute pair is one entity; a store with three attributes has three
        /// records.
        /// </summary>
        public override object[] GetKeys()
        {
            return new object[] { this.StoreId, this.AttributeId };
        }

        protected StoreAttributes() { }

        public StoreAttributes(Guid? tenantId, Guid storeId, Guid attributeId, bool isDeleted)
        {
            TenantId = tenantId;
            StoreId = storeId;
            AttributeId = attributeId;
            IsDeleted = isDeleted;
        }
    }
}

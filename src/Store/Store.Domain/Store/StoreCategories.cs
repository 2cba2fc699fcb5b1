/*
 * Associates a store with a category for a tenant, identified by the StoreId and CategoryId pair
 * from GetKeys. It has no content count and does not implement ISoftDelete, so deleting a link
 * removes the row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.Store.Store
{
    /// <summary>
    /// 门店栏目
    /// </summary>
    public class StoreCategories : Entity, IMultiTenant
    {
        public Guid? TenantId { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public Guid StoreId { get; internal set; }

        /// <summary>
        /// 分类ID
        /// </summary>
        public Guid CategoryId { get; internal set; }

        public override object[] GetKeys()
        {
            return new object[] { this.StoreId, this.CategoryId };
        }

        protected StoreCategories() { }

        public StoreCategories(Guid? tenantId, Guid storeId, Guid categoryId)
        {
            TenantId = tenantId;
            StoreId = storeId;
            CategoryId = categoryId;
        }
    }
}

/*
 * Links a store to a category for a tenant, counts the content bound to it, and supports soft
 * delete. Its identity is the StoreId and CategoryId pair returned by GetKeys. Construction is
 * internal, while ContentQuantity stays publicly settable so the count can be adjusted after
 * creation.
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
    /// 分类
    /// </summary>
    public class Categories : Entity, IMultiTenant, ISoftDelete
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

        /// <summary>
        /// 绑定内容数
        /// </summary>
        public int ContentQuantity { get; set; }

        /// <summary>
        /// 是否已删除
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Composite key: the same category attached to two stores forms two separate records.
        /// </summary>
        public override object[] GetKeys()
        {
            return new object[] { this.StoreId, this.CategoryId };
        }

        protected Categories() { }

        internal Categories(Guid? tenantId, Guid storeId, Guid categoryId,int contentQuantity)
        {
            StoreId = storeId;
            CategoryId = categoryId;
            TenantId = tenantId;
            ContentQuantity =contentQuantity;
        }
    }
}

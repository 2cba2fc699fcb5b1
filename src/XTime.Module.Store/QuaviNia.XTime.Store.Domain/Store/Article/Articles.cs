using System;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.Store.Article
{
    /// <summary>
    /// 门市文章
    /// </summary>
    public class Articles : Entity, IMultiTenant, ISoftDelete
    {
        /// <summary>
        /// 租户Id
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// 门市Id
        /// </summary>
        public Guid StoreId { get; set; }

        /// <summary>
        /// 文章Id
        /// </summary>
        public Guid ArticleId { get; set; }

        /// <summary>
        /// 是否置顶
        /// </summary>
        public bool IsTop { get; set; }
        /// <summary>
        /// 是否推荐
        /// </summary>
        public bool IsHot { get; set; }

        /// <summary>
        /// Soft-delete flag; ABP's default filter hides rows where it is true.
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public int Sort { get; set; } = 0;

        /// <summary>
        /// 获取主键。
        /// </summary>
        public override object[] GetKeys()
        {
            // Identity is the store and article pair, so an article has one entry per store;
            // TenantId takes no part.
            return new object[] { StoreId, ArticleId };
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        protected Articles() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Articles(Guid? tenantId, Guid storeId, Guid articleId, bool isTop, bool isHot, int sort)
        {
            // Sort defaults to 0 but is always overwritten here with the caller's value.
            TenantId = tenantId;
            StoreId = storeId;
            ArticleId = articleId;
            IsTop = isTop;
            IsHot = isHot;
            Sort = sort;
        }
    }
}

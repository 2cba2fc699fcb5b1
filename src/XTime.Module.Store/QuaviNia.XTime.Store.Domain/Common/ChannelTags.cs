using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.Store.Common
{
    /// <summary>
    /// 门市咨询标签
    /// </summary>
    public class ChannelTags : Entity
    {
        /// <summary>
        /// 租户Id
        /// </summary>

        public Guid? TenantId { get; set; }
        /// <summary>
        /// 频道Id
        /// </summary>
        public Guid ChannelId { get; set; }
        /// <summary>
        /// 门店Id
        /// </summary>
        public Guid StoreId { get; set; }
        /// <summary>
        /// 标签Id
        /// </summary>
        public Guid TagId { get; set; }
        /// <summary>
        /// 标签名称
        /// </summary>
        public string TagName { get; set; }
        /// <summary>
        /// 数据量
        /// </summary>
        public int ContentQuantity { get; set; }
        /// <summary>
        /// 排序号
        /// </summary>
        public int Sort { get; set; }
        /// <summary>
        /// 是否置顶
        /// </summary>
        public bool IsTop { get; set; }

        /// <summary>
        /// 获取主键。
        /// </summary>
        public override object[] GetKeys()
        {
            // Identity is tag plus channel plus store, so one tag has one entry per channel and
            // store pair.
            return new object[] { TagId, ChannelId, StoreId };
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        protected ChannelTags() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChannelTags(Guid? tenantId, Guid channelId, Guid storeId, Guid tagId, string tagName, int contentQuantity, int sort, bool isTop)
        {
            // This type is neither IMultiTenant nor ISoftDelete. ABP's tenant and soft-delete
            // filters do not apply: queries see every tenant's rows unless TenantId is filtered,
            // and deletes remove rows. ContentQuantity is stored as given, not counted here.
            TenantId = tenantId;
            ChannelId = channelId;
            StoreId = storeId;
            TagId = tagId;
            TagName = tagName;
            ContentQuantity = contentQuantity;
            Sort = sort;
            IsTop = isTop;
        }
    }
}

/*
 * Models a bookable SKU owned by a store and through it a channel and site. It carries pricing,
 * media and SEO text, plus two sets of ranking flags: IsTop, IsHot and Sort for general listings,
 * and IsStoreTop, IsStoreHot and StoreSort for listings inside the store. Most fields have
 * internal or public setters, so the domain managers in this assembly write them directly. Status
 * is private and changes only through ChangeStatus, which validates the enum.
 * AppointmentOrdersManager copies Code, BarCode, Title and the ownership ids from an instance into
 * each new order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Volo.Abp;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;
using QuaviNia.XTime.Site.Exceptions;
using QuaviNia.XTime.Store.Enum.Appointment;

namespace QuaviNia.XTime.Store.Appointment
{
    /// <summary>
    /// Audited rather than full-audited, so soft deletion comes from ISoftDelete and the IsDeleted
    /// flag below.
    /// </summary>
    public class AppointmentSKUs : AuditedAggregateRoot<Guid>, IMultiTenant, ISoftDelete
    {
        /// <summary>
        /// TenantId is not a constructor parameter and stays unset unless something else assigns
        /// it.
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// Site, channel and store ids have public setters; AppointmentSKUsManager fills all three
        /// from the store record.
        /// </summary>
        public Guid SiteId { get; set; }

        public Guid ChannelId { get; set; }

        public Guid StoreId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [MaxLength(200)]
        public string Title { get; internal set; }

        /// <summary>
        /// 简介
        /// </summary>
        [MaxLength(500)]
        public string Synopsis { get; internal set; }

        /// <summary>
        /// 编码
        /// </summary>
        [MaxLength(50)]
        public string Code { get; internal set; }

        /// <summary>
        /// 条形码
        /// </summary>
        [MaxLength(100)]
        public string BarCode { get; internal set; }

        /// <summary>
        /// 规格
        /// </summary>
        [MaxLength(200)]
        public string Specifications { get; internal set; }

        /// <summary>
        /// 销售价格
        /// </summary>
        [Column(TypeName = "decimal(18,2)")]
        public decimal Price { get; internal set; }

        /// <summary>
        /// 市场价格
        /// </summary>
        [Column(TypeName = "decimal(18,2)")]
        public decimal MarketPrice { get; internal set; }

        /// <summary>
        /// 缩略图
        /// </summary>
        [MaxLength(500)]
        public string Thumb { get; internal set; }

        /// <summary>
        /// 图片
        /// </summary>
        [MaxLength(1000)]
        public string Images { get; internal set; }

        /// <summary>
        /// 是否置顶
        /// </summary>
        public bool IsTop { get; set; }

        /// <summary>
        /// 是否热门
        /// </summary>
        public bool IsHot { get; set; }

        /// <summary>
        /// 排序 
        /// </summary>
        [Range(0,Int32.MaxValue)]
        public int Sort { get; internal set; } = 0;

        /// <summary>
        /// 状态
        /// </summary>
        public SKUStatus Status { get; private set; }

        /// <summary>
        /// 是否默认
        /// </summary>
        public bool IsDefault { get; internal set; }

        /// <summary>
        /// SEO标题
        /// </summary>
        [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")]
        public string SEOTitle { get; private set; }

        /// <summary>
        /// SEO关键词
        /// </summary>
        [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")]
        public string SEOKeywords { get; private set; }

        /// <summary>
        /// SEO描述
        /// </summary>
        [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")]
        public string SEODescription { get; private set; }

        /// <summary>
        /// 门店内是否置顶
        /// </summary>
        public bool IsStoreTop { get; set; }

        /// <summary>
        /// 门店内是否热门
        /// </summary>
        public bool IsStoreHot { get; set; }

        /// <summary>
        ///门店内排序
        /// </summary>
        public int StoreSort { get; set; } = 0;

        /// <summary>
        /// Under ISoftDelete, ABP's data filter hides rows with this flag set from ordinary
        /// repository queries.
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Parameterless constructor for materialization from storage; no setter or status check
        /// runs.
        /// </summary>
        protected AppointmentSKUs()
        {
        }

        /// <summary>
        /// Sort, flags, status and SEO fields go through setters, while text, prices and IsDefault
        /// are assigned directly. Only SetStatus can throw, raising ParameterTypeErrorException for
        /// an undefined status.
        /// </summary>
        public AppointmentSKUs(Guid id,
            Guid siteId,
            Guid channelId,
            Guid storeId,
            string title,
            string synopsis,
            string code,
            string barCode,
            string specifications,
            decimal price,
            decimal marketPrice,
            string thumb,
            string images,
            bool isTop,
            bool isHot,
            int sort,
            SKUStatus status,
            bool isDefault,
            string seoTitle,
            string seoDescription,
            string seoKeywords,
            bool isStoreTop,
            bool isStoreHot,
            int storeSort)
            : base(id)
        {
            SiteId = siteId;
            ChannelId = channelId;
            StoreId = storeId;
            Title = title;
            Synopsis = synopsis;
            Code = code;
            BarCode = barCode;
            Specifications = specifications;
            // Prices are stored as passed; the decimal(18,2) column mapping allows 18 digits, two
            // of them after the point.
            Price = price;
            MarketPrice = marketPrice;
            Thumb = thumb;
            Images = images;
            SetSort(sort);
            SetIsTop(isTop);
            SetIsHot(isHot);
            SetStatus(status);
            // IsDefault is copied raw. AppointmentSKUsManager always passes false here and then
            // applies the store-wide default rule in SetIsDefaultAsync.
            IsDefault = isDefault;
            SetSEOTitle(seoTitle);
            SetSEODescription(seoDescription);
            SetSEOKeywords(seoKeywords);
            SetIsStoreTop(isStoreTop);
            SetIsStoreHot(isStoreHot);
            SetStoreSort(storeSort);
        }

        /// <summary>
        /// Public entry point for status changes, used by AppointmentSKUsManager.UpdateAsync; it
        /// delegates to the private validating setter.
        /// </summary>
        public AppointmentSKUs ChangeStatus(SKUStatus status)
        {
            SetStatus(status);
            return this;
        }

        private AppointmentSKUs SetStatus(SKUStatus status)
        {
            // Rejects integers cast to SKUStatus that name no member; Status keeps its old value
            // when this throws.
            if (!System.Enum.IsDefined(typeof(SKUStatus), status))
            {
                throw new ParameterTypeErrorException(nameof(status));
            }
            Status = status;
            return this;
        }

        /// <summary>
        /// The SEO setters store their text unchanged, null included.
        /// </summary>
        public AppointmentSKUs SetSEOTitle([MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")] string seoTitle)
        {
            SEOTitle = seoTitle;
            return this;
        }

        public AppointmentSKUs SetSEOKeywords([MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")] string seoKeywords)
        {
            SEOKeywords = seoKeywords;
            return this;
        }

        public AppointmentSKUs SetSEODescription([MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")] string seoDescription)
        {
            SEODescription = seoDescription;
            return this;
        }

        public AppointmentSKUs SetIsHot(bool isHot)
        {
            IsHot = isHot;
            return this;
        }

        public AppointmentSKUs SetIsTop(bool isTop)
        {
            IsTop = isTop;
            return this;
        }

        /// <summary>
        /// Any int is stored; the 0 to Int32.MaxValue Range annotation is not evaluated here.
        /// </summary>
        public AppointmentSKUs SetSort(int sort)
        {
            Sort = sort;
            return this;
        }

        public AppointmentSKUs SetIsStoreHot(bool isStoreHot)
        {
            IsStoreHot = isStoreHot;
            return this;
        }

        public AppointmentSKUs SetIsStoreTop(bool isStoreTop)
        {
            IsStoreTop = isStoreTop;
            return this;
        }

        /// <summary>
        /// StoreSort ranks SKUs within the store and is independent of Sort.
        /// </summary>
        public AppointmentSKUs SetStoreSort(int storeSort)
        {
            StoreSort = storeSort;
            return this;
        }
    }
}

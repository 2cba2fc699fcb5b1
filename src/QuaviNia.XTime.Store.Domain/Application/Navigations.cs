/*
 * Defines a multi-tenant, fully audited navigation entry. Each entry belongs to a site, channel,
 * store, application and application client, and may sit under a parent entry. The public
 * constructor sends most values through the fluent Set methods, so creation and later edits share
 * the same checks; Code, Layer and the ownership ids are assigned directly instead. Only SetTitle
 * and SetTargetType validate input in code; the other length and format limits are data-annotation
 * metadata that this class never evaluates itself. Every setter returns the same instance, so
 * edits chain, for example nav.SetTitle("Home").SetSort(1).
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;
using QuaviNia.XTime.Enum;

namespace QuaviNia.XTime.Store.Application
{
    /// <summary>
    /// As a full-audited aggregate root it carries a Guid key plus creation, modification and
    /// soft-deletion audit fields; IMultiTenant supplies the TenantId that ABP uses for tenant
    /// filtering.
    /// </summary>
    public class Navigations : FullAuditedAggregateRoot<Guid>, IMultiTenant
    {
        /// <summary>
        /// Public setter required by IMultiTenant; in ABP's multi-tenancy model a null value marks
        /// a host-side entry.
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// The internal setter limits moving an entry to another site to code in this assembly,
        /// while ChannelId and StoreId below can be set by anyone.
        /// </summary>
        public Guid SiteId { get; internal set; }

        public Guid ChannelId { get; set; }

        public Guid StoreId { get; set; }

        /// <summary>
        /// Guid is a value type, so Required never sees null here and Guid.Empty passes it; callers
        /// must supply a real application id.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空。")]
        public Guid ApplicationId { get; internal set; }

        /// <summary>
        /// Same rule as ApplicationId: Required cannot catch Guid.Empty on a value type.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空。")]
        public Guid ApplicationClientId { get; internal set; }

        /// <summary>
        /// Null for an entry with no parent; changing it does nothing to Layer, which is a separate
        /// value.
        /// </summary>
        public Guid? ParentId { get; internal set; }

        /// <summary>
        /// 名称
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空。")]
        [MaxLength(200, ErrorMessage = "{0}长度不能超过{1}。")]
        public string Title { get; private set; }

        /// <summary>
        /// 编码
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空。")]
        [MaxLength(50, ErrorMessage = "{0}长度不能超过{1}。")]
        [MinLength(3, ErrorMessage = "{0}长度不能小于{1}。")]
        [RegularExpression("[a-zA-Z\\d-]{3,50}", ErrorMessage = "{0}格式不正确")]
        public string Code { get; internal set; }

        /// <summary>
        /// 图标
        /// </summary>
        [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")]
        public string ICO { get; private set; }

        /// <summary>
        /// 连接地址，当TargetType为Organization时，为一个组织编码
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空。")]
        [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")]
        public string Url { get; private set; }

        /// <summary>
        /// 附加参数
        /// </summary>
        public string Parameter { get; private set; }

        /// <summary>
        /// 权限
        /// </summary>
        [MaxLength(100, ErrorMessage = "{0}长度不能超过{1}。")]
        public string Permission { get; private set; }

        /// <summary>
        /// 页面路径
        /// </summary>
        public string PageFilePath { get; private set; }

        /// <summary>
        /// 层级
        /// </summary>
        [Range(1, 1000, ErrorMessage = "{0}范围需要在{1}和{2}之间。")]
        public int Layer { get; internal set; } = 1;

        /// <summary>
        /// 打开位置
        /// </summary>
        public TargetType TargetType { get; private set; }

        /// <summary>
        /// 排序
        /// 最大999，默认0按照id倒序,越小越靠前
        /// </summary>
        public int Sort { get; private set; } = 0;

        /// <summary>
        /// 是否显示
        /// </summary>
        public bool IsShow { get; private set; }

        /// <summary>
        /// 是否推荐
        /// </summary>
        public bool IsRecommend { get; private set; } = false;

        /// <summary>
        /// 标题高亮
        /// </summary>
        public string Highlight { get; private set; }

        /// <summary>
        /// 扩展字段 官网专用 内容为经纬度坐标
        /// </summary>
        public string Meta { get; private set; }

        /// <summary>
        /// 扩展字段原url
        /// </summary>
        [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")]
        public string MetaUrl { get; private set; }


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
        /// Parameterless constructor for materialization from storage; it runs no setter, so loaded
        /// data is not re-checked.
        /// </summary>
        protected Navigations()
        {
        }

        /// <summary>
        /// Builds a complete entry in one call. SetTitle throws ArgumentException on a blank title
        /// and SetTargetType on an undefined enum value, and either one aborts construction.
        /// </summary>
        public Navigations(Guid id,
            Guid? tenantId,
            Guid siteId,
            Guid channelId,
            Guid storeId,
            Guid applicationId,
            Guid applicationClientId,
            Guid? parentId,
            string title,
            string code,
            string iCO,
            string url,
            string parameter,
            string permission,
            string pageFilePath,
            int layer,
            TargetType targetType,
            bool isShow,
            bool isRecommend,
            string highlight,
            string meta,
            string metaUrl,
            string seoTitle,
            string seoDescription,
            string seoKeywords,
            int sort)
            : base(id)
        {
            // Tenant and ownership ids are copied without checks, so Guid.Empty is accepted for
            // each of them.
            TenantId = tenantId;
            SiteId = siteId;
            ChannelId = channelId;
            StoreId = storeId;
            ApplicationId = applicationId;
            ApplicationClientId = applicationClientId;
            ParentId = parentId;
            SetTitle(title);
            // Code uses no setter. Its annotation passes only when the whole value matches the
            // pattern, so "nav-01" is valid while "nav_01" and "ab" are not.
            Code = code;
            SetICO(iCO);
            SetUrl(url);
            SetParameter(parameter);
            SetPermission(permission);
            SetPageFilePath(pageFilePath);
            // Replaces the property default of 1 with the caller's value; the 1 to 1000 range is
            // annotation metadata and is not checked here.
            Layer = layer;
            SetTargetType(targetType);
            SetIsShow(isShow);
            SetIsRecommend(isRecommend);
            SetHighlight(highlight);
            SetMeta(meta);
            SetMetaUrl(metaUrl);
            SetSEOTitle(seoTitle);
            SetSEODescription(seoDescription);
            SetSEOKeywords(seoKeywords);
            // Sort is routed through SetSort last; the value is kept exactly as passed.
            SetSort(sort);
        }

        /// <summary>
        /// 设置标题
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        public Navigations SetTitle([MaxLength(200)] string title)
        {
            // Check.NotNullOrWhiteSpace throws ArgumentException for null, "" or "   ". The check
            // runs before the assignment, so the previous Title stays in place on failure.
            Check.NotNullOrWhiteSpace(title, nameof(title));
            Title = title;
            return this;
        }

        /// <summary>
        /// 设置导航图标
        /// </summary>
        /// <param name="ico"></param>
        /// <returns></returns>
        public Navigations SetICO([MaxLength(500)] string ico)
        {
            // Stores the icon as given, null included; the 500-character parameter limit is
            // metadata and is not enforced in this body.
            ICO = ico;
            return this;
        }

        /// <summary>
        /// 设置链接地址
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public Navigations SetUrl([MaxLength(500)] string url)
        {
            // Assigned without a null check even though the property is marked Required; that rule
            // applies only where annotations are evaluated.
            Url = url;
            return this;
        }

        /// <summary>
        /// 附加参数
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public Navigations SetParameter([MaxLength(500)] string parameter)
        {
            // Free-form extra parameter text, stored unchanged.
            Parameter = parameter;
            return this;
        }

        /// <summary>
        /// 设置权限
        /// </summary>
        /// <param name="permission"></param>
        /// <returns></returns>
        public Navigations SetPermission([MaxLength(500)] string permission)
        {
            // Stores the permission string unchanged; it is not looked up against any defined
            // permissions here.
            Permission = permission;
            return this;
        }

        /// <summary>
        /// 设置页面路径
        /// </summary>
        /// <param name="pageFilePath"></param>
        /// <returns></returns>
        public Navigations SetPageFilePath([MaxLength(500)] string pageFilePath)
        {
            // Stores the page path as given; no file existence check happens.
            PageFilePath = pageFilePath;
            return this;
        }

        /// <summary>
        /// 设置打开位置
        /// </summary>
        /// <param name="targetType"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        public Navigations SetTargetType(TargetType targetType)
        {
            // Enum.IsDefined rejects values that name no declared member, such as an unused
            // integer cast to TargetType. The property keeps its old value when this throws.
            if (!System.Enum.IsDefined(typeof(TargetType), targetType)) throw new ArgumentException("{0}参数错误", nameof(targetType));
            TargetType = targetType;
            return this;
        }

        /// <summary>
        /// 是否显示
        /// </summary>
        /// <param name="isShow"></param>
        /// <returns></returns>
        public Navigations SetIsShow(bool isShow)
        {
            IsShow = isShow;
            return this;
        }

        /// <summary>
        /// 是否推荐
        /// </summary>
        /// <param name="isRecommend"></param>
        /// <returns></returns>
        public Navigations SetIsRecommend(bool isRecommend)
        {
            IsRecommend = isRecommend;
            return this;
        }

        /// <summary>
        /// 高亮
        /// </summary>
        /// <param name="highlight"></param>
        /// <returns></returns>
        public Navigations SetHighlight([MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")] string highlight)
        {
            // Highlight text is stored as given; no format is imposed.
            Highlight = highlight;
            return this;
        }

        /// <summary>
        /// meta
        /// </summary>
        /// <param name="meta"></param>
        /// <returns></returns>
        public Navigations SetMeta([MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")] string meta)
        {
            // Meta is stored raw; this method does not parse the coordinates described on the
            // property.
            Meta = meta;
            return this;
        }
        public Navigations SetMetaUrl([MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")] string metaUrl)
        {
            // MetaUrl is stored without URL validation.
            MetaUrl = metaUrl;
            return this;
        }

        public Navigations SetSEOTitle([MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")] string seoTitle)
        {
            // The three SEO setters each store their text unchanged, null included.
            SEOTitle = seoTitle;
            return this;
        }

        public Navigations SetSEOKeywords([MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")] string seoKeywords)
        {
            SEOKeywords = seoKeywords;
            return this;
        }

        public Navigations SetSEODescription([MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")] string seoDescription)
        {
            SEODescription = seoDescription;
            return this;
        }
        public Navigations SetSort(int sort)
        {
            // No clamping: any int, negative included, is stored.
            Sort = sort;
            return this;
        }
    }
}

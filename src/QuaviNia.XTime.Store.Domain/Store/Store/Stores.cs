/*
 * Defines the store aggregate, which holds profile, address, principal, SEO, ranking and counter
 * fields, and a small StoreTopDetails entity keyed by store id. A store is built through the
 * internal constructor, which sends most values through the Set methods so their rules apply at
 * creation too. A blank name or epithet throws, and undefined enum values throw. An empty phone,
 * email or business hours becomes "{}", and a negative score or capacity becomes 0. No Set method
 * reads another property, so the order of the constructor's calls does not change the result.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaviNia.XTime.Store.Enum.Store;
using QuaviNia.XTime.Store.Store;
using Volo.Abp.Data;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.Domain.Entities;
using Volo.Abp;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.Store.Store;

/// <summary>
/// FullAuditedAggregateRoot adds creation, modification and soft-delete audit fields, and
/// IMultiTenant makes ABP's tenant filter apply to queries on TenantId.
/// </summary>
public class Stores : FullAuditedAggregateRoot<Guid>, IMultiTenant
{
    /// <summary>
    /// The constructor leaves this null; it can be assigned through the public setter.
    /// </summary>
    public Guid? TenantId { get; set; }

    /// <summary>
    /// The constructor leaves this at Guid.Empty, and the internal setter lets only code in this
    /// assembly assign it.
    /// </summary>
    public Guid SiteId { get; internal set; }

    public Guid ChannelId { get; internal set; }

    /// <summary>
    /// Assigned directly in the constructor with no blank check, unlike Name.
    /// </summary>
    [MaxLength(50, ErrorMessage = "{0}长度不能超过{1}。")] 
    public string Code { get; internal set; }

    [MaxLength(200, ErrorMessage = "{0}长度不能超过{1}。")] 
    public string Name { get; private set; }

    [MaxLength(200, ErrorMessage = "{0}长度不能超过{1}。")] 
    public string Epithet { get; set; }

    [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")] 
    public string Logo { get; private set; }

    [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")] 
    public string Thumb { get; private set; }

    /// <summary>
    /// Has no MaxLength, so unlike Logo and Thumb it has no declared length limit.
    /// </summary>
    public string Image { get; private set; }

    /// <summary>
    /// SetPhone stores the literal "{}" in place of null or empty input, so once set through it the
    /// value is never null or empty.
    /// </summary>
    [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")] 
    public string Phone { get; private set; }

    [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")] 
    public string Email { get; private set; }

    /// <summary>
    /// The constructor sets the three region ids but not the Province, City, County or PostalCode
    /// text. Those stay null until assigned through their internal setters.
    /// </summary>
    public int ProvinceId { get; internal set; }

    [MaxLength(200, ErrorMessage = "{0}长度不能超过{1}。")] 
    public string Province { get; internal set; }

    public int CityId { get; internal set; }

    [MaxLength(200, ErrorMessage = "{0}长度不能超过{1}。")] 
    public string City { get; internal set; }

    public int CountyId { get; internal set; }

    [MaxLength(200, ErrorMessage = "{0}长度不能超过{1}。")] 
    public string County { get; internal set; }

    [MaxLength(50, ErrorMessage = "{0}长度不能超过{1}。")] 
    public string PostalCode { get; internal set; }

    [MaxLength(50, ErrorMessage = "{0}长度不能超过{1}。")] 
    public string Longitude { get; private set; }

    [MaxLength(50, ErrorMessage = "{0}长度不能超过{1}。")] 
    public string Latitude { get; private set; }

    [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")]
    public string Synopsis { get; private set; }

    /// <summary>
    /// Written only through SetStatus, which rejects values that are not named members of
    /// StoreStatus.
    /// </summary>
    public StoreStatus Status { get; private set; }

    /// <summary>
    /// SetBusinessHours stores empty input as "{}".
    /// </summary>
    public string BusinessHours { get; private set; }

    /// <summary>
    /// 详细地址
    /// </summary>
    [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")]
    public string Address { get; internal set; }

    /// <summary>
    /// 详细地址
    /// </summary>
    [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")]
    public string AddressDetail { get; internal set; }

    /// <summary>
    /// 运营主体类型
    /// </summary>
    public PrincipalType PrincipalType { get; private set; }

    /// <summary>
    /// 1个体户 ,2企业 ,3事业单位 ,4社会团体
    /// </summary>
    public PaymentType PaymentType { get; set; }
    /// <summary>
    /// 1个体户银行卡 ,2企业对公账户
    /// </summary>
    public WithdrawalType WithdrawalType { get; set; }

    /// <summary>
    /// 合同认证状态
    /// </summary>
    public PrincipalCertStatus PrincipalCertStatus { get; private set; }

    [MaxLength(200, ErrorMessage = "{0}长度不能超过{1}。")]
    public string PrincipalName { get; private set; }

    [MaxLength(100, ErrorMessage = "{0}长度不能超过{1}。")]
    public string PrincipalPhone { get; private set; }

    [MaxLength(200, ErrorMessage = "{0}长度不能超过{1}。")]
    public string PrincipalCertName { get; private set; }

    /// <summary>
    /// Nullable; the SEO setters store null or any text exactly as given.
    /// </summary>
    [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")]
    public string? SEOTitle { get; private set; }

    [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")]
    public string? SEOKeywords { get; private set; }

    [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")]
    public string? SEODescription { get; private set; }

    /// <summary>
    /// 门店成立时间
    /// </summary>
    public DateOnly? EstablishmentTime { get; set; }

    /// <summary>
    /// 门店优势
    /// </summary>
    [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")]
    public string? Advantage { get; set; }

    /// <summary>
    /// 是否置顶
    /// </summary>
    public bool IsTop { get; set; }

    /// <summary>
    /// 是否推荐
    /// </summary>
    public bool IsHot { get; set; }

    ///<summary>
    ///门店评分
    ///</summary>
    [Column(TypeName = "decimal(18,2)")]
    public decimal Score { get; set; }

    /// <summary>
    /// 虚拟浏览量
    /// </summary>
    public int VirtualViewCount { get; private set; }

    /// <summary>
    /// 门店收藏
    /// </summary>
    public int VirtualFavoriteCount { get; private set; }

    /// <summary>
    /// 门店分享
    /// </summary>
    public int ShareCount { get; internal set; }

    /// <summary>
    /// 虚拟分享量
    /// </summary>
    public int VirtualShareCount { get; private set; }

    /// <summary>
    /// 最低价格
    /// </summary>
    [Column(TypeName = "decimal(18,2)")]
    public decimal MinPrice { get; private set; }

    /// <summary>
    /// 最高价格
    /// </summary>
    [Column(TypeName = "decimal(18,2)")]
    public decimal MaxPrice { get; private set; }

    /// <summary>
    /// 门店设计容量
    /// </summary>
    public int CarryingCapacity { get; private set; }

    /// <summary>
    /// This public setter and SetSort both accept any int, negatives included.
    /// </summary>
    public int Sort { get; set; }

    /// <summary>
    /// 门店浏览量
    /// </summary>
    public int ViewCount { get; internal set; } = 0;
    /// <summary>
    /// 门店评价数
    /// </summary>
    public int CommentCount { get; internal set; } = 0;

    /// <summary>
    /// 收藏数据量
    /// </summary>
    public int FavoriteCount { get; internal set; } = 0;

    /// <summary>
    /// Protected and free of the Set rules, so only derived types can call it, and every property
    /// stays at its default.
    /// </summary>
    protected Stores()
    {

    }
    /// <summary>
    /// Internal, so only this assembly can create stores. TenantId, SiteId, PaymentType,
    /// WithdrawalType, ShareCount and the region names are not parameters and keep their defaults.
    /// The view, comment and favorite counts start at 0.
    /// </summary>
    internal Stores(Guid id, Guid channelId, string code, string name, string epithet, string logo, string thumb, string image, string phone, string email
        , int provinceId, int cityId, int countyId, string longitude, string latitude, string synopsis, StoreStatus status, string businessHours
        , string address, string addressDetail, PrincipalType principalType, PrincipalCertStatus principalCertStatus, string principalName, string principalPhone
        , string principalCertName, string seoTitle, string seoDescription, string seoKeywords, DateOnly? establishmentTime, string advantage, bool isTop, bool isHot
        , decimal score, int virtualViewCount, int virtualShareCount, int virtualFavoriteCount, decimal minPrice, decimal maxPrice, int carryingCapacity, int sort) : base(id)
    {
        // ChannelId and Code bypass any setter, so they are stored without checks.
        ChannelId = channelId;
        Code = code;
        // Check.NotNullOrWhiteSpace throws ArgumentException for a null, empty or whitespace name,
        // which stops construction before any later setter runs.
        SetName(name);
        SetEpithet(epithet);
        SetLogo(logo);
        SetThumb(thumb);
        SetImage(image);
        // Empty phone and email values both become "{}" here.
        SetPhone(phone);
        SetEmail(email);
        ProvinceId = provinceId;
        CityId = cityId;
        CountyId = countyId;
        SetLongitude(longitude);
        SetLatitude(latitude);
        SetSynopsis(synopsis);
        // The three enum setters called here throw ArgumentException for an integer cast that
        // matches no member.
        SetStatus(status);
        SetBusinessHours(businessHours);
        Address = address;
        AddressDetail = addressDetail;
        SetPrincipalType(principalType);
        SetPrincipalCertStatus(principalCertStatus);
        SetPrincipalName(principalName);
        SetPrincipalPhone(principalPhone);
        SetPrincipalCertName(principalCertName);
        SetSEOTitle(seoTitle);
        SetSEODescription(seoDescription);
        SetSEOKeywords(seoKeywords);
        SetAdvantage(advantage);
        SetEstablishmentTime(establishmentTime);
        SetIsHot(isHot);
        SetIsTop(isTop);
        SetSort(sort);
        // A negative score such as -1.5 is stored as 0.
        SetScore(score);
        SetVirtualShareCount(virtualShareCount);
        SetVirtualViewCount(virtualViewCount);
        SetVirtualFavoriteCount(virtualFavoriteCount);
        SetMinPrice(minPrice);
        SetMaxPrice(maxPrice);
        // A negative capacity is stored as 0.
        SetCarryingCapacity(carryingCapacity);
    }
    /// <summary>
    /// Rejects blank names. The returned instance lets calls chain, e.g.
    /// store.SetName(n).SetSort(1).
    /// </summary>
    public Stores SetName([MaxLength(200)] string name)
    {
        Check.NotNullOrWhiteSpace(name, nameof(name));
        Name = name;
        return this;
    }
    /// <summary>
    /// Applies the same blank check as SetName, though Epithet's public setter allows direct
    /// assignment without it.
    /// </summary>
    public Stores SetEpithet([MaxLength(200)] string epithet)
    {
        Check.NotNullOrWhiteSpace(epithet, nameof(epithet));
        Epithet = epithet;
        return this;
    }
    public Stores SetLogo([MaxLength(500)] string logo)
    {
        Logo = logo;
        return this;
    }
    public Stores SetThumb([MaxLength(500)] string thumb)
    {
        Thumb = thumb;
        return this;
    }
    public Stores SetImage(string image)
    {
        Image = image;
        return this;
    }
    public Stores SetPhone([MaxLength(100)] string phone)
    {
        // IsNullOrEmpty lets whitespace through, so "  " is stored as is, while null and "" become
        // "{}".
        if (string.IsNullOrEmpty(phone))
        {
            phone = "{}";
        }
        Phone = phone;
        return this;
    }
    public Stores SetEmail([MaxLength(100)] string email)
    {
        if (string.IsNullOrEmpty(email))
        {
            email = "{}";
        }
        Email = email;
        return this;
    }
    /// <summary>
    /// The body runs no length or format check and stores the string as given.
    /// </summary>
    public Stores SetLongitude([MaxLength(50, ErrorMessage = "{0}长度不能超过{1}。")] string longitude)
    {
        Longitude = longitude;
        return this;
    }
    public Stores SetLatitude([MaxLength(50, ErrorMessage = "{0}长度不能超过{1}。")] string latitude)
    {
        Latitude = latitude;
        return this;
    }
    public Stores SetSynopsis([MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")] string synopsis)
    {
        Synopsis = synopsis;
        return this;
    }
    public Stores SetStatus(StoreStatus status)
    {
        // Enum.IsDefined accepts only named members, so casting an integer that matches no member
        // throws.
        if (!System.Enum.IsDefined(typeof(StoreStatus), status))
        {
            throw new ArgumentException("{0}参数错误", nameof(status));
        }
        Status = status;
        return this;
    }
    public Stores SetBusinessHours(string businessHours)
    {
        if (string.IsNullOrEmpty(businessHours))
        {
            businessHours = "{}";
        }
        BusinessHours = businessHours;
        return this;
    }
    public Stores SetPrincipalType(PrincipalType principalType)
    {
        if (!System.Enum.IsDefined(typeof(PrincipalType), principalType))
        {
            throw new ArgumentException("{0}参数错误", nameof(principalType));
        }
        PrincipalType = principalType;
        return this;
    }
    public Stores SetPrincipalCertStatus(PrincipalCertStatus principalCertStatus)
    {
        if (!System.Enum.IsDefined(typeof(PrincipalCertStatus), principalCertStatus))
        {
            throw new ArgumentException("{0}参数错误", nameof(principalCertStatus));
        }
        PrincipalCertStatus = principalCertStatus;
        return this;
    }
    public Stores SetPrincipalName([MaxLength(200, ErrorMessage = "{0}长度不能超过{1}。")] string principalName)
    {
        PrincipalName = principalName;
        return this;
    }
    public Stores SetPrincipalPhone([MaxLength(100, ErrorMessage = "{0}长度不能超过{1}。")] string principalPhone)
    {
        PrincipalPhone = principalPhone;
        return this;
    }
    public Stores SetPrincipalCertName([MaxLength(200, ErrorMessage = "{0}长度不能超过{1}。")] string principalCertName)
    {
        PrincipalCertName = principalCertName;
        return this;
    }
    public Stores SetSEOTitle([MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")] string seoTitle)
    {
        SEOTitle = seoTitle;
        return this;
    }
    public Stores SetSEOKeywords([MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")] string seoKeywords)
    {
        SEOKeywords = seoKeywords;
        return this;
    }
    public Stores SetSEODescription([MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")] string seoDescription)
    {
        SEODescription = seoDescription;
        return this;
    }
    /// <summary>
    /// Passing null clears the date.
    /// </summary>
    public Stores SetEstablishmentTime(DateOnly? establishmentTime)
    {
        EstablishmentTime = establishmentTime;
        return this;
    }
    public Stores SetAdvantage(string advantage)
    {
        Advantage = advantage;
        return this;
    }
    public Stores SetScore(decimal score)
    {
        // Only the lower bound is enforced: -2 becomes 0, 4.75 stays 4.75, and no upper limit
        // applies.
        if (score < 0) score = 0;
        Score = score;
        return this;
    }
    public Stores SetSort(int sort)
    {
        Sort = sort;
        return this;
    }
    public Stores SetIsHot(bool isHot)
    {
        IsHot = isHot;
        return this;
    }
    public Stores SetIsTop(bool isTop)
    {
        IsTop = isTop;
        return this;
    }
    /// <summary>
    /// Stored without a check, so a negative count is kept as given. The share and favorite setters
    /// below behave the same way.
    /// </summary>
    public Stores SetVirtualViewCount(int virtualViewCount)
    {
        VirtualViewCount = virtualViewCount;
        return this;
    }

    public Stores SetVirtualShareCount(int virtualShareCount)
    {
        VirtualShareCount = virtualShareCount;
        return this;
    }

    public Stores SetVirtualFavoriteCount(int virtualFavoriteCount)
    {
        VirtualFavoriteCount = virtualFavoriteCount;
        return this;
    }
    /// <summary>
    /// The body runs no range check and no comparison with MaxPrice, so the value is stored as
    /// given.
    /// </summary>
    public Stores SetMinPrice([Range(0d, (double)decimal.MaxValue)] decimal minPrice)
    {
        MinPrice = minPrice;
        return this;
    }
    public Stores SetMaxPrice([Range(0d, (double)decimal.MaxValue)] decimal maxPrice)
    {
        MaxPrice = maxPrice;
        return this;
    }
    public Stores SetCarryingCapacity(int carryingCapacity)
    {
        // Clamps at 0 from below: -5 becomes 0, while 0 and 120 pass through unchanged.
        carryingCapacity = carryingCapacity < 0 ? 0 : carryingCapacity;
        CarryingCapacity = carryingCapacity;
        return this;
    }
}

/// <summary>
/// 门店置顶详情
/// </summary>
public class StoreTopDetails : Entity 
{
    public Guid? TenantId { get; set; }
    /// <summary>
    /// 门店Id
    /// </summary>
    public Guid StoreId { get; set; }

    /// <summary>
    /// 详情
    /// </summary>
    public string? Details { get; set; }

    /// <summary>
    /// The non-generic Entity takes its key from GetKeys. Using StoreId alone allows one details
    /// row per store.
    /// </summary>
    public override object[] GetKeys()
    {
        return new object[] { StoreId };
    }

    protected StoreTopDetails()
    {

    }
    /// <summary>
    /// Details may be null, and no argument is validated.
    /// </summary>
    public StoreTopDetails(Guid? tenantId,Guid storeId, string? details)
    {
        TenantId = tenantId;
        StoreId = storeId;
        Details = details;
    }
}

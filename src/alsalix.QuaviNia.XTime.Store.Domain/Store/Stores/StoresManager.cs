/*
 * Creates and edits Stores entities, handles the channel, site, region and code rules that need
 * lookups, and adjusts flags and counters. CreateAsync builds a store with a new id, then runs
 * three steps in order. SetChannelId copies the channel's SiteId onto the store, SetRegion fills
 * region names and ids, and SetCode checks the code for uniqueness within that SiteId. This order
 * is needed because SetCode reads store.SiteId. UpdateAsync reruns region and code handling,
 * passes the other values to the entity's setters, and never changes channel or site. None of
 * these methods saves through a repository, so the caller must persist the returned entity.
 */
using QuaviNia.XTime.Site.Exceptions;
using QuaviNia.XTime.Site.Site;
using QuaviNia.XTime.Site.Common;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Services;

namespace QuaviNia.XTime.Store.Store.Manager;

public class StoresManager : DomainService
{
    private IStoresRepository _storesRepository;
    private IChannelsRepository _channelsRepository;
    private IRegionsRepository _regionsRepository;

    public StoresManager(IStoresRepository storesRepository, IChannelsRepository channelsRepository, IRegionsRepository regionsRepository)
    {
        _storesRepository = storesRepository;
        _channelsRepository = channelsRepository;
        _regionsRepository = regionsRepository;
    }

    /// <summary>
    /// Returns an unsaved store. It fails on an empty or unknown channel, on unknown region ids, or
    /// on a code already used in the channel's site.
    /// </summary>
    public async Task<Stores> CreateAsync(
        Guid channelId,
        string code,
        string name,
        string epithet,
        string logo,
        string thumb,
        string image,
        string phone,
        string email,
        int provinceId,
        int cityId,
        int countyId,
        string longitude,
        string latitude,
        string synopsis,
        Enum.Store.StoreStatus status,
        string businessHours,
        string address,
        Enum.Store.PrincipalType principalType,
        Enum.Store.PrincipalCertStatus principalCertStatus,
        string principalName,
        string principalPhone,
        string principalCertName,
        string seoTitle,
        string seoDescription,
        string seoKeywords,
        DateOnly? establishmentTime,
        string advantage,
        bool isTop,
        bool isHot,
        decimal score,
        int virtualViewCount,
        int virtualShareCount,
        int virtualFavoriteCount,
        decimal minPrice,
        decimal maxPrice,
        int carryingCapacity,
        int sort)
    {
        // The channel, code and region arguments are not given to the constructor. They go through
        // the three calls below, which check them against the repositories.
        var store = new Stores(
            GuidGenerator.Create(),
            Guid.Empty, "", name, epithet, logo, thumb, image, phone, email, 0, 0, 0, longitude, latitude, synopsis, status, businessHours, "", "", principalType, principalCertStatus, principalName, principalPhone, principalCertName, seoTitle, seoDescription, seoKeywords, establishmentTime, advantage, isTop, isHot, score, virtualViewCount, virtualShareCount, virtualFavoriteCount, minPrice, maxPrice, carryingCapacity, sort);
        // Must run before SetCode, which limits its duplicate check to the SiteId set here.
        await SetChannelId(store, channelId).ConfigureAwait(false);
        await SetRegion(store, provinceId, cityId, countyId, address).ConfigureAwait(false);
        await SetCode(store, code).ConfigureAwait(false);
        return store;
    }

    public virtual async Task<Stores> UpdateAsync(
        [NotNull] Stores store,
        string code,
        string name,
        string epithet,
        string logo,
        string thumb,
        string image,
        string phone,
        string email,
        int provinceId,
        int cityId,
        int countyId,
        string longitude,
        string latitude,
        string synopsis,
        Enum.Store.StoreStatus status,
        string businessHours,
        string address,
        Enum.Store.PrincipalType principalType,
        Enum.Store.PrincipalCertStatus principalCertStatus,
        string principalName,
        string principalPhone,
        string principalCertName,
        string seoTitle,
        string seoDescription,
        string seoKeywords,
        DateOnly? establishmentTime,
        string advantage,
        bool isTop,
        bool isHot,
        decimal score,
        int virtualViewCount,
        int virtualShareCount,
        int virtualFavoriteCount,
        decimal minPrice,
        decimal maxPrice,
        int carryingCapacity,
        int sort)
    {
        // Channel and site stay as they were, so the code uniqueness check runs within the store's
        // existing site.
        await SetRegion(store, provinceId, cityId, countyId, address).ConfigureAwait(false);
        await SetCode(store, code).ConfigureAwait(false);
        store.SetEmail(email);
        store.SetBusinessHours(businessHours);
        store.SetName(name);
        store.SetEpithet(epithet);
        store.SetLogo(logo);
        store.SetThumb(thumb);
        store.SetImage(image);
        store.SetPhone(phone);
        store.SetLongitude(longitude);
        store.SetLatitude(latitude);
        store.SetSynopsis(synopsis);
        store.SetPrincipalType(principalType);
        store.SetStatus(status);
        store.SetPrincipalCertStatus(principalCertStatus);
        store.SetPrincipalPhone(principalPhone);
        store.SetPrincipalName(principalName);
        store.SetPrincipalCertName(principalCertName);
        store.SetSort(sort);
        store.SetSEODescription(seoDescription);
        store.SetSEOKeywords(seoKeywords);
        store.SetSEOTitle(seoTitle);
        store.SetEstablishmentTime(establishmentTime);
        store.SetAdvantage(advantage);
        store.SetIsTop(isTop);
        store.SetIsHot(isHot);
        store.SetScore(score);
        store.SetVirtualFavoriteCount(virtualFavoriteCount);
        store.SetVirtualShareCount(virtualShareCount);
        store.SetVirtualViewCount(virtualViewCount);
        store.SetMinPrice(minPrice);
        store.SetMaxPrice(maxPrice);
        store.SetCarryingCapacity(carryingCapacity);
        return store;
    }

    /// <summary>
    /// Changes only the flag and leaves all other fields as they are.
    /// </summary>
    public virtual async Task<Stores> UpdateIsTopAsync(
        [NotNull] Stores store,
        bool isTop)
    {
        store.SetIsTop(isTop);
        return store;
    }

    public virtual async Task<Stores> UpdateIsHotAsync(
        [NotNull] Stores store,
        bool isHot)
    {
        store.SetIsHot(isHot);
        return store;
    }

    private async Task SetChannelId(
      [Required(ErrorMessage = "{0}不能为空。")] Stores store,
      [Required(ErrorMessage = "{0}不能为空。")] Guid channelId)
    {
        // An empty id fails before any lookup, and an id with no matching channel fails with
        // DataNotExistsErrorException.
        if (channelId == Guid.Empty) { throw new ParameterValueErrorException(nameof(channelId)); }
        var channel = (await this._channelsRepository
                .GetListAsync(x => x.Id == channelId)
                .ConfigureAwait(false))
                .FirstOrDefault();
        if (channel == null) { throw new DataNotExistsErrorException(nameof(channel)); }
        store.ChannelId = channel.Id;
        // The store's site always follows its channel, because there is no separate site argument.
        store.SiteId = channel.SiteId;
    }

    public async Task SetCode(
        [Required(ErrorMessage = "{0}不能为空。")] Stores store,
        [Required(ErrorMessage = "{0}不能为空。")]
        [MaxLength(50, ErrorMessage = "{0}长度不能超过{1}。")]
        [MinLength(3, ErrorMessage = "{0}长度不能小于{1}。")] string code)
    {
        // Codes are compared and stored trimmed, and only within one site, so the same code may
        // exist in different sites. The code must not be null.
        var model = await this._storesRepository.FirstOrDefaultAsync(x => x.Code == code.Trim() && x.SiteId == store.SiteId).ConfigureAwait(false);
        // A store with no code yet conflicts with any match. A store that already has a code
        // conflicts only with a match that is a different store, so keeping its own code passes.
        if (string.IsNullOrEmpty(store.Code))
        {
            if (model != null) { throw new DataAlreadyExistsErrorException(code); }
        }
        else
        {
            if (model != null && model.Id != store.Id)
            {
                throw new DataAlreadyExistsErrorException(code);
            }
        }
        store.Code = code.Trim();
    }

    private async Task SetRegion(
        [Required(ErrorMessage = "{0}不能为空。")] Stores store,
        int provinceId,
        int cityId,
        int countyId,
        [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")] string address)
    {
        // The most specific positive id wins, and the levels above it come from the region tree
        // rather than from the arguments. For example, with countyId 12 the provinceId and cityId
        // arguments are ignored, and the city and province are found through ParentId links.
        if (countyId > 0)
        {
            var county = (await this._regionsRepository.GetListAsync(x => x.Id == countyId).ConfigureAwait(false)).FirstOrDefault();
            if (county == null) { throw new DataNotExistsErrorException(nameof(county)); }
            var city = await this._regionsRepository.GetAsync(x => x.Id == county.ParentId).ConfigureAwait(false);
            if (city == null) { throw new DataNotExistsErrorException(nameof(city)); }
            var province = await this._regionsRepository.GetAsync(x => x.Id == city.ParentId).ConfigureAwait(false);
            if (province == null) { throw new DataNotExistsErrorException(nameof(province)); }
            store.CountyId = county.Id;
            store.County = county.Name;
            store.CityId = city.Id;
            store.City = city.Name;
            store.ProvinceId = province.Id;
            store.Province = province.Name;
            // The postal code comes from the county's Code, so it is only set at county level.
            store.PostalCode = county.Code;
        }
        else if (cityId > 0)
        {
            var city = await this._regionsRepository.GetAsync(x => x.Id == cityId).ConfigureAwait(false);
            if (city == null) { throw new DataNotExistsErrorException(nameof(city)); }
            var province = await this._regionsRepository.GetAsync(x => x.Id == city.ParentId).ConfigureAwait(false);
            if (province == null) { throw new DataNotExistsErrorException(nameof(province)); }
            store.CityId = city.Id;
            store.City = city.Name;
            store.ProvinceId = province.Id;
            store.Province = province.Name;
            // The levels below the chosen one are cleared, so a store moved to a coarser region
            // keeps no old county name or postal code.
            store.CountyId = 0;
            store.County = null;
            store.PostalCode = null;
        }
        else if (provinceId > 0)
        {
            var province = await this._regionsRepository.GetAsync(x => x.Id == provinceId).ConfigureAwait(false);
            if (province == null) { throw new DataNotExistsErrorException(nameof(province)); }
            store.ProvinceId = province.Id;
            store.Province = province.Name;
            store.CityId = 0;
            store.City = null;
            store.CountyId = 0;
            store.County = null;
            store.PostalCode = null;
        }
        // When all three ids are zero or negative, the region fields keep their old values and
        // only the address changes.
        store.Address = address;
        // Null parts add nothing when strings are joined, and no separator is inserted. For
        // example, Province "P", City "C", County null and Address "A" give "PCA".
        store.AddressDetail = store.Province + store.City + store.County + store.Address;
    }

    /// <summary>
    /// Matches the code exactly, without trimming, and returns null when no store in that site has
    /// it.
    /// </summary>
    public async Task<Stores> GetByCode(string code, Guid siteId)
    {
        return await this._storesRepository
            .FindAsync(x => x.Code == code && x.SiteId == siteId).ConfigureAwait(false);
    }

    /// <summary>
    /// Adds addCount to the view counter of the given entity, and nothing is saved here.
    /// </summary>
    public virtual async Task<Stores> UpdateViewCountAsync(
        [Required(ErrorMessage = "{0}不能为空。")] Stores store,
        int addCount)
    {
        // Throws before changing anything if store is null. addCount may be negative to lower the
        // count.
        Check.NotNull(store, nameof(store));
        store.ViewCount += addCount;
        return store;
    }

    public virtual async Task<Stores> UpdateFavoriteCountAsync(
        [Required(ErrorMessage = "{0}不能为空。")] Stores store,
        int addCount)
    {
        Check.NotNull(store, nameof(store));
        // Works like the view counter, so the new value is kept only if the caller persists the
        // store.
        store.FavoriteCount += addCount;
        return store;
    }

    public virtual async Task<Stores> UpdateCommentCountAsync(
        [Required(ErrorMessage = "{0}不能为空。")] Stores store,
        int addCount)
    {
        Check.NotNull(store, nameof(store));
        store.CommentCount += addCount;
        return store;
    }

    public virtual async Task<Stores> UpdateShareCountAsync(
        [Required(ErrorMessage = "{0}不能为空。")] Stores store,
        int addCount)
    {
        Check.NotNull(store, nameof(store));
        store.ShareCount += addCount;
        return store;
    }
}

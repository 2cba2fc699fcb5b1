/*
 * Builds and edits StoreInfos entities that hold a store's eleven description texts. No repository
 * is used, so the caller must persist the results. Neither method awaits anything, so both
 * complete synchronously.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Volo.Abp.Domain.Services;

namespace QuaviNia.XTime.Store.Store.Manager;

public class StoreInfosManager
    : DomainService
{
    public StoreInfosManager()
    {
    }

    public async Task<StoreInfos> CreateAsync(
        Guid? tenantId,
        Guid storeId,
        string description,
        string description1,
        string description2,
        string description3,
        string description4,
        string description5,
        string description6,
        string description7,
        string description8,
        string description9,
        string description10)
    {
        // The tenant id and store id are fixed here at creation, and UpdateAsync gives no way to
        // change them.
        return new StoreInfos
            (tenantId, storeId,
            description,
            description1,
            description2,
            description3,
            description4,
            description5,
            description6,
            description7,
            description8,
            description9, description10);
    }
    public async Task<StoreInfos> UpdateAsync(
        [NotNull] StoreInfos storeInfo,
        string description,
        string description1,
        string description2,
        string description3,
        string description4,
        string description5,
        string description6,
        string description7,
        string description8,
        string description9,
        string description10)
    {
        // Every description is overwritten, so a null or empty argument clears that field rather
        // than keeping the old text. All eleven fields are assigned on each call, even when only
        // one has changed.
        storeInfo.Description = description;
        storeInfo.Description1 = description1;
        storeInfo.Description2 = description2;
        storeInfo.Description3 = description3;
        storeInfo.Description4 = description4;
        storeInfo.Description5 = description5;
        storeInfo.Description6 = description6;
        storeInfo.Description7 = description7;
        storeInfo.Description8 = description8;
        storeInfo.Description9 = description9;
        storeInfo.Description10 = description10;
        return storeInfo;
    }
}

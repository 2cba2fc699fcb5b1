/*
 * Creates and updates appointment SKUs while keeping two store-wide rules: a SKU's site and
 * channel come from its store, and making a SKU default clears the flag on every other SKU in that
 * store. CreateAsync builds the entity with empty ownership ids and IsDefault false, then resolves
 * the store and applies the default rule, in that order. UpdateAsync overwrites the editable
 * fields but leaves Code and the store as they are. Neither method inserts the SKU itself.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Domain.Services;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Uow;
using QuaviNia.XTime.Site.Exceptions;
using QuaviNia.XTime.Store.Enum.Appointment;
using QuaviNia.XTime.Store.Store;

namespace QuaviNia.XTime.Store.Appointment.Manager
{
    public class AppointmentSKUsManager : DomainService
    {
        private readonly IAppointmentSKUsRepository _appointmentSKUsRepository;
        private readonly Store.IStoresRepository _storesRepository;

        public AppointmentSKUsManager(IAppointmentSKUsRepository appointmentSKUsRepository,
            Store.IStoresRepository storesRepository)
        {
            _appointmentSKUsRepository = appointmentSKUsRepository;
            _storesRepository = storesRepository;
        }

        public async Task<AppointmentSKUs> CreateAsync(
            Guid storeId,
            string title,
            string synopsis,
            string code,
            string barCode,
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
        {
            // Ownership ids start empty and Specifications is always empty on creation. IsDefault
            // starts false, so SetIsDefaultAsync sees a change when the caller asks for true.
            AppointmentSKUs sku = new AppointmentSKUs(
                GuidGenerator.Create(),
                Guid.Empty,
                Guid.Empty,
                Guid.Empty,
                title,
                synopsis,
                code,
                barCode,
                string.Empty,
                price,
                marketPrice,
                thumb,
                images,
                isTop,
                isHot,
                sort,
                status,
                false,
                seoTitle,
                seoDescription,
                seoKeywords,
                isStoreTop,
                isStoreHot,
                storeSort
                );
            // SetStoreId must run first: SetIsDefaultAsync queries by sku.StoreId, which is still
            // Guid.Empty until this call fills it.
            await SetStoreId(sku, storeId).ConfigureAwait(false);
            await SetIsDefaultAsync(sku, isDefault).ConfigureAwait(false);
            return sku;


        }

        /// <summary>
        /// Code and the store cannot be edited here; Code matters because orders split it on
        /// underscores to find attributes.
        /// </summary>
        public async Task<AppointmentSKUs> UpdateAsync(
            AppointmentSKUs sku,
            string title,
            string synopsis,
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
        {
            Check.NotNull(sku, nameof(sku));
            sku.Title = title;
            sku.Synopsis = synopsis;
            sku.BarCode = barCode;
            sku.Specifications = specifications;
            sku.Price = price;
            sku.MarketPrice = marketPrice;
            sku.Thumb = thumb;
            sku.Images = images;
            sku.Sort = sort;
            sku.IsTop = isTop;
            sku.IsHot = isHot;
            sku.IsStoreHot = isStoreHot;
            sku.StoreSort = storeSort;
            sku.IsStoreTop = isStoreTop;
            sku.SetSEODescription(seoDescription);
            sku.SetSEOKeywords(seoKeywords);
            sku.SetSEOTitle(seoTitle);
            // ChangeStatus throws for an undefined status after the fields above have already been
            // changed on the entity.
            sku.ChangeStatus(status);
            await SetIsDefaultAsync(sku, isDefault).ConfigureAwait(false);
            return sku;
        }

        /// <summary>
        /// Does nothing when the flag already matches. Setting true loads every SKU of the same
        /// store, clears their flags, saves them, then marks this one. With A as default and B not,
        /// passing B and true leaves only B default. Setting false only clears this SKU, so the
        /// store can end up with no default.
        /// </summary>
        [UnitOfWork]
        private async Task SetIsDefaultAsync([NotNull] AppointmentSKUs sku, bool isDefault)
        {
            Check.NotNull(sku, nameof(sku));
            if (sku.IsDefault == isDefault) return;
            if (isDefault)
            {

                List<AppointmentSKUs> skus = await _appointmentSKUsRepository.GetListAsync(x => x.StoreId == sku.StoreId).ConfigureAwait(false);
                if (skus.Any())
                {
                    skus.ForEach(x =>
                    {
                        x.IsDefault = false;
                    });
                    // Saves the cleared flags for all of the store's SKUs in a single repository
                    // call.
                    await _appointmentSKUsRepository.UpdateManyAsync(skus).ConfigureAwait(false);
                }
            }
            sku.IsDefault = isDefault;

        }

        private async Task SetStoreId([NotNull] AppointmentSKUs sku, Guid StoreId)
        {
            Check.NotNull(sku, nameof(sku));
            // Check.NotDefaultOrNull rejects Guid.Empty with an ArgumentException before any query
            // runs.
            Check.NotDefaultOrNull(StoreId, nameof(StoreId));

            Stores store = await _storesRepository.FirstOrDefaultAsync(x => x.Id == StoreId).ConfigureAwait(false);
            // An unknown store ends creation with DataNotExistsErrorException.
            if (store == null) throw new DataNotExistsErrorException(nameof(StoreId));
            // Channel and site are copied from the store, so they always agree with StoreId at
            // creation.
            sku.StoreId = store.Id;
            sku.ChannelId = store.ChannelId;
            sku.SiteId = store.SiteId;
        }
    }
}

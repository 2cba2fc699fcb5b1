/*
 * Creates appointment orders in the Reserved status for a chosen SKU. CreateAsync builds the order
 * with default placeholders, then SetNoAsync assigns a business number. SetSKUIdAsync then loads
 * the SKU and copies its identity and ownership ids onto the order. It also stores a JSON snapshot
 * of the SKU's attributes grouped by category. The order is only built in memory; nothing in this
 * class inserts it.
 */
using System;
using System.Collections.Generic;
using QuaviNia.XTime.Site.Exceptions;
using Volo.Abp;
using Volo.Abp.Domain.Services;
using QuaviNia.XTime.Store.Appointment.Config;
using QuaviNia.XTime.Common.Helper.IdHelp;
using System.Diagnostics.CodeAnalysis;
using Volo.Abp.Domain.Repositories;
using System.Linq;
using System.Threading.Tasks;
using QuaviNia.XTime.Helper;

namespace QuaviNia.XTime.Store.Appointment.Manager
{
    public class AppointmentOrdersManager : DomainService
    {
        private readonly IAppointmentOrdersRepository _appointmentOrdersRepository;
        private readonly Store.IStoresRepository _storesRepository;
        private readonly IAppointmentSKUsRepository _appointmentSKUsRepository;
        private readonly IAppointmentAttributesRepository _appointmentAttributesRepository;
        private readonly IAppointmentCategoriesRepository _appointmentCategoriesRepository;

        public AppointmentOrdersManager(IAppointmentOrdersRepository appointmentOrdersRepository,
             Store.IStoresRepository storesRepository,
            IAppointmentSKUsRepository appointmentSKUsRepository,
            IAppointmentAttributesRepository appointmentAttributesRepository,
            IAppointmentCategoriesRepository appointmentCategoriesRepository)
        {
            _appointmentOrdersRepository = appointmentOrdersRepository;
            _storesRepository = storesRepository;
            _appointmentSKUsRepository = appointmentSKUsRepository;
            _appointmentAttributesRepository = appointmentAttributesRepository;
            _appointmentCategoriesRepository = appointmentCategoriesRepository;
        }

        /// <summary>
        /// Throws ParameterValueErrorException for an empty skuId or DataNotExistsErrorException
        /// for an unknown one; either way the order object and its number have already been
        /// created.
        /// </summary>
        public async Task<AppointmentOrders> CreateAsync(
            Guid userId,
            Guid skuId,
            string userName,
            DateTime appointmentStartDateTime,
            DateTime appointmentEndDateTime,
            string appointmentPhone,
            string message,
            string config)
        {
            // Tenant, site, channel, store and SKU details start at defaults; the properties
            // SetSKUIdAsync writes afterwards replace whatever the constructor stored for them.
            AppointmentOrders order = new AppointmentOrders(
                GuidGenerator.Create(),
                default,
                Guid.Empty,
                Guid.Empty,
                Guid.Empty,
                userId,
                userName,
                appointmentStartDateTime,
                appointmentEndDateTime,
                appointmentPhone,
                string.Empty,
                Guid.Empty,
                string.Empty,
                string.Empty,
                string.Empty,
                string.Empty,
               Enum.Appointment.OrderStatus.Reserved,
               message,
               string.Empty,
               config
                );
            // The number does not depend on the SKU, so it is assigned before the lookup that can
            // fail.
            await SetNoAsync(order).ConfigureAwait(false);
            await SetSKUIdAsync(order, skuId).ConfigureAwait(false);
            return order;
        }

        private async Task SetNoAsync([NotNull] AppointmentOrders appointmentOrders)
        {
            Check.NotNull(appointmentOrders, nameof(appointmentOrders));
            // The business number is built from the string form of the next id taken from a newly
            // created IdWorkHelper instance.
            appointmentOrders.No = IdWorkHelper.CreateBusinessNo(IdWorkHelper.Create().NextId().ToString());
        }

        private async Task SetSKUIdAsync([NotNull] AppointmentOrders appointmentOrders, Guid skuId)
        {
            Check.NotNull(appointmentOrders, nameof(appointmentOrders));
            if (skuId == Guid.Empty) throw new ParameterValueErrorException(nameof(skuId));
            // A SKU hidden by the ISoftDelete filter is not found, so it is treated the same as a
            // missing id.
            AppointmentSKUs sku = await _appointmentSKUsRepository.FirstOrDefaultAsync(x => x.Id == skuId).ConfigureAwait(false);
            if (sku == null) throw new DataNotExistsErrorException(nameof(skuId));
            appointmentOrders.SKUId = sku.Id;
            appointmentOrders.SKUCode = sku.Code;
            appointmentOrders.SKUBarCode = sku.BarCode;
            appointmentOrders.SKUTitle = sku.Title;

            // Ownership comes from the SKU, not from the caller, so the order always lands in the
            // SKU's tenant, site, channel and store.
            appointmentOrders.TenantId = sku.TenantId;
            appointmentOrders.SiteId = sku.SiteId;
            appointmentOrders.ChannelId = sku.ChannelId;
            appointmentOrders.StoreId = sku.StoreId;

            // The SKU code is read as attribute codes joined by underscores, so "red_large"
            // becomes ["red", "large"]. Code must be non-null here, and parts that match no
            // attribute are dropped.
            List<string> codes = sku.Code.Split('_').ToList();
            // Matches attributes only inside the SKU's channel; if several attributes there share
            // a code, each of them is included.
            List<AppointmentAttributes> attributes = await _appointmentAttributesRepository.GetListAsync(x => x.ChannelId == sku.ChannelId && codes.Contains(x.Code)).ConfigureAwait(false);
            List<Guid> attributeCategoryIds = attributes.Select(x => x.CategoryId).ToList();
            // Only categories referenced by a matched attribute are loaded, so no category enters
            // the snapshot without at least one attribute.
            List<AppointmentCategories> categories = await _appointmentCategoriesRepository.GetListAsync(x => x.ChannelId == sku.ChannelId && attributeCategoryIds.Contains(x.Id)).ConfigureAwait(false);
            AppointmentOrderSKUAttributesConfig attributesConfig = new AppointmentOrderSKUAttributesConfig();
            attributesConfig.Categories = new List<AppointmentSKUsListDtoCategory>();
            categories.ForEach(x =>
            {
                AppointmentSKUsListDtoCategory category = new AppointmentSKUsListDtoCategory()
                {
                    Id = x.Id,
                    Name = x.Name
                };
                category.Attributes = new List<AppointmentSKUsListDtoAttribute>();
                // Groups attributes by CategoryId; an attribute whose category the query did not
                // return is left out of the snapshot.
                List<AppointmentAttributes> assignedAttributes = attributes.Where(a => a.CategoryId == category.Id).ToList();
                foreach (AppointmentAttributes attribute in assignedAttributes)
                {
                    category.Attributes.Add(new AppointmentSKUsListDtoAttribute
                    {
                        Code = attribute.Code,
                        Name = attribute.Name
                    });
                }
                attributesConfig.Categories.Add(category);

            });
            // The JSON is a copy taken at booking time, so later renames do not change existing
            // orders. With no matching codes it holds an empty Categories list.
            appointmentOrders.SKUAttributes = JsonHelper.SerializeObject(attributesConfig);
        }
    }
}

/*
 * Base class for the store tests: each test instance starts its own ABP application from
 * StoreMemoryDbModule, resolves services from its container, and disposes it when xUnit disposes
 * the test. Helpers seed what most tests need, namely a channel carrying a site id and a store or
 * appointment SKU built by the domain managers and then inserted through the repositories, with
 * fixed defaults that tests override by named argument.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.Site.Site;
using QuaviNia.XTime.Store.Appointment;
using QuaviNia.XTime.Store.Appointment.Manager;
using QuaviNia.XTime.Store.Enum.Appointment;
using QuaviNia.XTime.Store.Enum.Store;
using QuaviNia.XTime.Store.MemoryDb;
using QuaviNia.XTime.Store.Store;
using QuaviNia.XTime.Store.Store.Manager;
using Volo.Abp;

namespace QuaviNia.XTime.Store.Tests
{
    /// <summary>
    /// Starts the application from StoreMemoryDbModule, as the example does, and feeds it as the application layer would.
    /// </summary>
    public abstract class StoreTestBase : IDisposable
    {
        /// <summary>
        /// Created in a field initializer, so every test instance gets its own application and
        /// service container.
        /// </summary>
        private readonly AbpApplication _application = AbpApplicationFactory.Create<StoreMemoryDbModule>();

        /// <summary>
        /// GetRequiredService throws when T is not registered, so a missing registration fails the
        /// test at the call instead of yielding null.
        /// </summary>
        protected T Get<T>() => _application.ServiceProvider.GetRequiredService<T>();

        /// <summary>
        /// xUnit calls Dispose after each test, which releases the application.
        /// </summary>
        public void Dispose() => _application.Dispose();

        /// <summary>
        /// With no siteId a fresh site id is generated, so every such channel sits on its own site;
        /// passing an existing site id puts a second channel on the same site.
        /// </summary>
        protected Task<Channels> AddChannelAsync(Guid? siteId = null)
        {
            // The channel goes straight into the repository, and no site record is created for its
            // site id.
            return Get<IChannelsRepository>().InsertAsync(new Channels(Guid.NewGuid(), siteId ?? Guid.NewGuid()));
        }

        /// <summary>Registers a store through StoresManager and saves it.</summary>
        protected async Task<Stores> CreateStoreAsync(Guid channelId, string code = "S001", string name = "一号店", string epithet = "旗舰店",
            int provinceId = 0, int cityId = 0, int countyId = 0, StoreStatus status = StoreStatus.Normal, decimal score = 4.5m, int carryingCapacity = 30)
        {
            // The manager returns the built store, which is then inserted; of the fixed arguments,
            // the street address is checked by StoresTests, which expects it appended to the
            // region names.
            Stores store = await Get<StoresManager>().CreateAsync(channelId, code, name, epithet, "logo.png", "thumb.png", "image.png", "", null,
                provinceId, cityId, countyId, "120.15", "30.28", "简介", status, "", "文三路1号", PrincipalType.Enterprise, PrincipalCertStatus.Certified,
                "主体", "13800000000", "营业执照", "标题", "描述", "关键词", null, "优势", false, false, score, 0, 0, 0, 10m, 100m, carryingCapacity, 1);
            return await Get<IStoresRepository>().InsertAsync(store);
        }

        /// <summary>Creates an appointment SKU through AppointmentSKUsManager and saves it.</summary>
        protected async Task<AppointmentSKUs> CreateSkuAsync(Guid storeId, string code = "WASH_LONG", bool isDefault = false, SKUStatus status = SKUStatus.OnShelf)
        {
            // Built by AppointmentSKUsManager and then inserted, with only the store, code,
            // default flag and status adjustable.
            AppointmentSKUs sku = await Get<AppointmentSKUsManager>().CreateAsync(storeId, "洗护套餐", "简介", code, "6900000000001", 99m, 128m,
                "thumb.png", "[]", false, false, 0, status, isDefault, "标题", "描述", "关键词", false, false, 0);
            return await Get<IAppointmentSKUsRepository>().InsertAsync(sku);
        }
    }
}

/*
 * Exercises the appointment managers through services resolved from the test container, then reads
 * the results back through the repositories. Each test first builds a channel and one or more
 * stores with the StoreTestBase helpers, because SKUs and bookings take their site and channel
 * from the store. The tests cover keeping one default SKU per store, checks on the store and
 * status, bookings that copy SKU fields and a snapshot of attributes, booking status changes, and
 * SKU attribute links and infos.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using QuaviNia.XTime.Enum;
using QuaviNia.XTime.Site.Exceptions;
using QuaviNia.XTime.Store.Appointment;
using QuaviNia.XTime.Store.Appointment.Config;
using QuaviNia.XTime.Store.Appointment.Manager;
using QuaviNia.XTime.Store.Enum.Appointment;
using Xunit;

namespace QuaviNia.XTime.Store.Tests
{
    public class AppointmentTests : StoreTestBase
    {
        [Fact]
        public async Task Creating_a_default_sku_leaves_it_the_only_default_of_its_store()
        {
            var channel = await AddChannelAsync();
            var store = await CreateStoreAsync(channel.Id);
            var otherStore = await CreateStoreAsync(channel.Id, code: "S002");
            // A second store with its own default shows that clearing defaults stays inside one
            // store. The store under test also gets a default before the one being checked.
            var otherDefault = await CreateSkuAsync(otherStore.Id, isDefault: true);
            await CreateSkuAsync(store.Id, isDefault: true);

            // The default created just before this one should be cleared. The non-default SKU
            // created afterwards must not disturb the flag.
            var sku = await CreateSkuAsync(store.Id, isDefault: true);
            await CreateSkuAsync(store.Id, isDefault: false);

            // CreateSkuAsync is given only the store id, yet the SKU is expected to carry the site
            // and channel of the channel that store was created in.
            Assert.Equal((channel.SiteId, channel.Id, store.Id), (sku.SiteId, sku.ChannelId, sku.StoreId));
            var repository = Get<IAppointmentSKUsRepository>();
            // Assert.Single fails if no default, or more than one, is left for the store.
            Assert.Equal(sku.Id, Assert.Single(await repository.GetListAsync(x => x.StoreId == store.Id && x.IsDefault)).Id);
            Assert.Equal(otherDefault.Id, Assert.Single(await repository.GetListAsync(x => x.StoreId == otherStore.Id && x.IsDefault)).Id);
        }

        [Fact]
        public async Task Editing_a_sku_as_default_clears_the_other_defaults_of_its_store()
        {
            var store = await CreateStoreAsync((await AddChannelAsync()).Id);
            var oldDefault = await CreateSkuAsync(store.Id, isDefault: true);
            var sku = await CreateSkuAsync(store.Id);

            // Only some positions are checked below: the title, the specifications "大份", price
            // 88m, status OffShelf and the default flag.
            await Get<AppointmentSKUsManager>().UpdateAsync(sku, "新标题", "新简介", "690", "大份", 88m, 99m, "t.png", "[]", true, true, 2,
                SKUStatus.OffShelf, true, "", "", "", true, true, 3);

            Assert.Equal(("新标题", "大份", 88m, SKUStatus.OffShelf, true), (sku.Title, sku.Specifications, sku.Price, sku.Status, sku.IsDefault));
            // The flag is read on the object returned when the old default was created, without
            // reloading it. The manager is therefore expected to change that same instance.
            Assert.False(oldDefault.IsDefault);
        }

        [Fact]
        public async Task Sku_needs_an_existing_store_and_a_defined_status()
        {
            var store = await CreateStoreAsync((await AddChannelAsync()).Id);

            // xUnit's ThrowsAsync matches the exact type, so an empty store id must give a plain
            // ArgumentException and not a subclass. An id that names no store gives
            // DataNotExistsErrorException instead.
            await Assert.ThrowsAsync<ArgumentException>(() => CreateSkuAsync(Guid.Empty));
            await Assert.ThrowsAsync<DataNotExistsErrorException>(() => CreateSkuAsync(Guid.NewGuid()));
            await Assert.ThrowsAsync<ParameterTypeErrorException>(() => CreateSkuAsync(store.Id, status: (SKUStatus)9));
        }

        [Fact]
        public async Task Booking_copies_the_sku_and_lists_its_attributes_by_category_within_its_channel()
        {
            var channel = await AddChannelAsync();
            // This channel shares the site but not the channel. Its category and its attribute
            // with the same code WASH must stay out of the snapshot.
            var otherChannel = await AddChannelAsync(channel.SiteId);
            var store = await CreateStoreAsync(channel.Id);
            var sku = await CreateSkuAsync(store.Id, code: "WASH_LONG");
            var categories = Get<IAppointmentCategoriesRepository>();
            var attributes = Get<IAppointmentAttributesRepository>();
            var service = await categories.InsertAsync(new AppointmentCategories(Guid.NewGuid(), channel.SiteId, channel.Id, "服务", "service", Status.Enable, AppointmentCategoriesType.Single, 1));
            var hair = await categories.InsertAsync(new AppointmentCategories(Guid.NewGuid(), channel.SiteId, channel.Id, "发长", "hair", Status.Enable, AppointmentCategoriesType.Single, 2));
            var elsewhere = await categories.InsertAsync(new AppointmentCategories(Guid.NewGuid(), channel.SiteId, otherChannel.Id, "别处", "other", Status.Enable, AppointmentCategoriesType.Single, 3));
            await attributes.InsertAsync(new AppointmentAttributes(Guid.NewGuid(), null, channel.SiteId, channel.Id, service.Id, "洗发", "WASH", 1, false));
            await attributes.InsertAsync(new AppointmentAttributes(Guid.NewGuid(), null, channel.SiteId, channel.Id, hair.Id, "长发", "LONG", 1, false));
            await attributes.InsertAsync(new AppointmentAttributes(Guid.NewGuid(), null, channel.SiteId, channel.Id, hair.Id, "短发", "SHORT", 2, false));
            await attributes.InsertAsync(new AppointmentAttributes(Guid.NewGuid(), null, channel.SiteId, otherChannel.Id, elsewhere.Id, "洗发", "WASH", 1, false));
            var bookings = Get<AppointmentOrdersManager>();
            // A fixed start time lets the booking's AppointmentStartDateTime be compared exactly.
            DateTime start = new DateTime(2026, 12, 24, 10, 0, 0);

            AppointmentOrders order = await bookings.CreateAsync(Guid.NewGuid(), sku.Id, "张三", start, start.AddHours(1), "13800000000", "留言", "{}");
            // Two bookings on the same SKU and slot both succeed. They are created only to show
            // that their numbers differ.
            AppointmentOrders next = await bookings.CreateAsync(Guid.NewGuid(), sku.Id, "李四", start, start.AddHours(1), "13900000000", "", "{}");

            // "洗护套餐" and "6900000000001" are expected from CreateSkuAsync. WASH_LONG is the code
            // passed in above.
            Assert.Equal((sku.Id, "洗护套餐", "WASH_LONG", "6900000000001"), (order.SKUId, order.SKUTitle, order.SKUCode, order.SKUBarCode));
            Assert.Equal((sku.TenantId, channel.SiteId, channel.Id, store.Id), (order.TenantId, order.SiteId, order.ChannelId, order.StoreId));
            Assert.Equal((OrderStatus.Reserved, "张三", start, "留言"), (order.Status, order.UserName, order.AppointmentStartDateTime, order.Message));
            Assert.NotEqual(order.No, next.No);
            // Per the business-number rule, a booking number is at most 32 characters long.
            Assert.InRange(order.No.Length, 1, 32);
            var snapshot = JsonSerializer.Deserialize<AppointmentOrderSKUAttributesConfig>(order.SKUAttributes);
            // Only 洗发 and 长发 are expected, whose codes WASH and LONG make up the SKU code
            // WASH_LONG. 短发 (SHORT) and the other channel's attribute are left out. Categories
            // appear in Sort order: service (1) before hair (2).
            Assert.Equal(new[] { (service.Id, "服务:洗发"), (hair.Id, "发长:长发") },
                snapshot.Categories.Select(c => (c.Id, c.Name + ":" + string.Join(",", c.Attributes.Select(a => a.Name)))));
        }

        [Fact]
        public async Task Booking_status_and_remark_change_and_an_undefined_status_is_refused()
        {
            var store = await CreateStoreAsync((await AddChannelAsync()).Id);
            var sku = await CreateSkuAsync(store.Id);
            AppointmentOrders order = await Get<AppointmentOrdersManager>().CreateAsync(Guid.NewGuid(), sku.Id, "张三", DateTime.Now, DateTime.Now, "", "", "");

            // ChangeStatus returns the order, so ChangeRemark can be chained on it.
            order.ChangeStatus(OrderStatus.Cancelled).ChangeRemark("客户取消");

            Assert.Equal((OrderStatus.Cancelled, "客户取消"), (order.Status, order.Remark));
            Assert.Throws<ParameterTypeErrorException>(() => order.ChangeStatus((OrderStatus)9));
            // A refused status leaves the previous value, Cancelled, in place.
            Assert.Equal(OrderStatus.Cancelled, order.Status);
        }

        [Fact]
        public async Task Booking_needs_a_sku_id()
        {
            // An empty SKU id is a ParameterValueErrorException. A well-formed id that names no
            // SKU gives DataNotExistsErrorException instead (see StartTests).
            await Assert.ThrowsAsync<ParameterValueErrorException>(() =>
                Get<AppointmentOrdersManager>().CreateAsync(Guid.NewGuid(), Guid.Empty, "张三", DateTime.Now, DateTime.Now, "", "", ""));
        }

        [Fact]
        public async Task Sku_attribute_links_and_infos_are_created()
        {
            // None of these random ids names a stored store, SKU or attribute. Both creations are
            // still expected to succeed, so these two managers are not expected to look the ids
            // up.
            Guid tenantId = Guid.NewGuid(), siteId = Guid.NewGuid(), channelId = Guid.NewGuid(), storeId = Guid.NewGuid(), skuId = Guid.NewGuid(), attributeId = Guid.NewGuid();

            AppointmentSKUAttributes link = await Get<AppointmentSKUAttributesManager>().Create(tenantId, storeId, skuId, attributeId);
            AppointmentSKUInfos infos = await Get<AppointmentSKUInfosManager>().CreateAsync(tenantId, siteId, channelId, storeId, skuId, "商品介绍");

            Assert.Equal((tenantId, storeId, skuId, attributeId), (link.TenantId, link.StoreId, link.SKUId, link.AttributeId));
            Assert.Equal((siteId, channelId, storeId, skuId, "商品介绍"), (infos.SiteId, infos.ChannelId, infos.StoreId, infos.SKUId, infos.Description));
        }
    }
}

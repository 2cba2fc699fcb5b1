using System.Threading.Tasks;
using QuaviNia.XTime.Store.Appointment;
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
            var otherDefault = await CreateSkuAsync(otherStore.Id, isDefault: true);
            await CreateSkuAsync(store.Id, isDefault: true);

            var sku = await CreateSkuAsync(store.Id, isDefault: true);
            await CreateSkuAsync(store.Id, isDefault: false);

            Assert.Equal((channel.SiteId, channel.Id, store.Id), (sku.SiteId, sku.ChannelId, sku.StoreId));
            var repository = Get<IAppointmentSKUsRepository>();
            Assert.Equal(sku.Id, Assert.Single(await repository.GetListAsync(x => x.StoreId == store.Id && x.IsDefault)).Id);
            Assert.Equal(otherDefault.Id, Assert.Single(await repository.GetListAsync(x => x.StoreId == otherStore.Id && x.IsDefault)).Id);
        }
    }
}

using System;
using System.Text.Json;
using System.Threading.Tasks;
using QuaviNia.XTime.Module.Dtos;
using QuaviNia.XTime.Module.Module;
using QuaviNia.XTime.Site.Exceptions;
using QuaviNia.XTime.Store.Appointment.Manager;
using QuaviNia.XTime.Store.Store.Manager;
using Volo.Abp.Data;
using Xunit;

namespace QuaviNia.XTime.Store.Tests
{
    public class StartTests : StoreTestBase
    {
        [Fact]
        public async Task Module_starts_with_managers_wired_to_their_repositories()
        {
            var channel = await AddChannelAsync();
            var saved = await CreateStoreAsync(channel.Id, code: "HZ01");

            Assert.Same(saved, await Get<StoresManager>().GetByCode("HZ01"));
            var bookings = Get<AppointmentOrdersManager>();
            await Assert.ThrowsAsync<DataNotExistsErrorException>(() => bookings.CreateAsync(Guid.NewGuid(), Guid.NewGuid(), "张三", DateTime.Now, DateTime.Now, "", "", ""));
        }

        [Fact]
        public async Task Seed_registers_the_store_module_once_with_its_navigation()
        {
            await Get<DataSeeder>().SeedAsync();
            await Get<DataSeeder>().SeedAsync();

            Modules module = Assert.Single(await Get<IModulesRepository>().GetListAsync(x => x.Code == "XTime.Store"));
            ModuleConfigNavigation client = Assert.Single(JsonSerializer.Deserialize<ModuleConfig>(module.Config).ClientNavigations);
            Assert.Equal("SystemManageWeb", client.ApplicationClientCode);
            ModuleConfigNavigationsDto storeNav = Assert.Single(client.Navigations);
            Assert.Equal("门店管理", storeNav.Title);
            Assert.Equal("门店列表", Assert.Single(storeNav.ChildNavigations).Title);
        }
    }
}

/*
 * Starts the Store module through StoreTestBase to check how it is wired. Managers reach their
 * repositories, seeding registers the module row with its navigation JSON exactly once, and the
 * feature provider defines the XTime.Store toggle in the Module group, whether or not that group
 * already exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using QuaviNia.XTime.Module.Dtos;
using QuaviNia.XTime.Module.Module;
using QuaviNia.XTime.Site.Exceptions;
using QuaviNia.XTime.Store.Appointment.Manager;
using QuaviNia.XTime.Store.Store.Manager;
using Volo.Abp.Data;
using Volo.Abp.Features;
using Volo.Abp.Validation.StringValues;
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

            // Assert.Same expects the lookup by code and site to return the very instance that was
            // saved, not a copy.
            Assert.Same(saved, await Get<StoresManager>().GetByCode("HZ01", channel.SiteId));
            var bookings = Get<AppointmentOrdersManager>();
            // A well-formed SKU id that names no SKU is expected to surface as
            // DataNotExistsErrorException from the booking manager.
            await Assert.ThrowsAsync<DataNotExistsErrorException>(() => bookings.CreateAsync(Guid.NewGuid(), Guid.NewGuid(), "张三", DateTime.Now, DateTime.Now, "", "", ""));
        }

        [Fact]
        public async Task Seed_registers_the_store_module_once_with_its_navigation()
        {
            await Get<DataSeeder>().SeedAsync();
            // Seeding twice must still leave one XTime.Store row, so a second run is expected to
            // add nothing.
            await Get<DataSeeder>().SeedAsync();

            Modules module = Assert.Single(await Get<IModulesRepository>().GetListAsync(x => x.Code == "XTime.Store"));
            // Config holds the module's settings as ModuleConfig JSON, with exactly one client
            // navigation entry.
            ModuleConfigNavigation client = Assert.Single(JsonSerializer.Deserialize<ModuleConfig>(module.Config).ClientNavigations);
            Assert.Equal("SystemManageWeb", client.ApplicationClientCode);
            ModuleConfigNavigationsDto storeNav = Assert.Single(client.Navigations);
            Assert.Equal("门店管理", storeNav.Title);
            Assert.Equal("门店列表", Assert.Single(storeNav.ChildNavigations).Title);
        }

        [Fact]
        public void Store_feature_is_a_toggle_on_by_default_in_the_module_group()
        {
            // The container's FeatureDefinitionManager is expected to hold only the group and the
            // feature that the Store provider defines.
            FeatureGroupDefinition group = Assert.Single(Get<FeatureDefinitionManager>().Groups);
            Assert.Equal("Module", group.Name);
            FeatureDefinition feature = Assert.Single(group.Features);
            Assert.Equal(("XTime.Store", "true"), (feature.Name, feature.DefaultValue));
            Assert.IsType<ToggleStringValueType>(feature.ValueType);
        }

        [Fact]
        public void Store_feature_joins_a_module_group_that_already_exists()
        {
            // A manager built with no providers, with the Module group added by hand, stands in
            // for another module having defined that group first.
            var context = new FeatureDefinitionManager(Array.Empty<FeatureDefinitionProvider>());
            FeatureGroupDefinition group = context.AddGroup("Module");

            Get<IEnumerable<FeatureDefinitionProvider>>().Single().Define(context);

            // The provider is expected to reuse the existing group instead of adding a second one
            // named Module.
            Assert.Same(group, Assert.Single(context.Groups));
            Assert.Equal("XTime.Store", Assert.Single(group.Features).Name);
        }
    }
}

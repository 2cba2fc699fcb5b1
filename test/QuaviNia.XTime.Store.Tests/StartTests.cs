using System;
using System.Threading.Tasks;
using QuaviNia.XTime.Site.Exceptions;
using QuaviNia.XTime.Store.Appointment.Manager;
using QuaviNia.XTime.Store.Store.Manager;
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
    }
}

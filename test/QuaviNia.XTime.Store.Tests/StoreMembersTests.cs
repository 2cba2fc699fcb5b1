/*
 * Drives the store staff, staff profile and customer managers against stores built with the
 * StoreTestBase helpers. The tests check creation and editing, uniqueness of staff and customer
 * numbers within a store, and which exception each kind of bad id or status gives. Staff and
 * customers are looked up by the pair of user id and store id, so the same user can appear in
 * several stores independently.
 */
using System;
using System.Threading.Tasks;
using QuaviNia.XTime.Site.Exceptions;
using QuaviNia.XTime.Store.Enum.Store;
using QuaviNia.XTime.Store.Exceptions;
using QuaviNia.XTime.Store.Store;
using QuaviNia.XTime.Store.Store.Manager;
using QuaviNia.XTime.Store.User.Manager;
using Volo.Abp;
using Xunit;

namespace QuaviNia.XTime.Store.Tests
{
    public class StoreMembersTests : StoreTestBase
    {
        /// <summary>
        /// Fills in a fixed name and phone and a null last argument. Only the user, store, staff
        /// number and status vary between tests.
        /// </summary>
        private Task<Users> AddStaffAsync(Guid userId, Guid storeId, string staffNo, StoreUserStauts status = StoreUserStauts.Normal)
        {
            return Get<StoreUsersManager>().CreateAsync(userId, storeId, "李四", staffNo, "13900000000", status, null);
        }

        [Fact]
        public async Task Staff_account_joins_a_store_and_is_edited()
        {
            Stores store = await CreateStoreAsync((await AddChannelAsync()).Id);
            var users = Get<StoreUsersManager>();
            Guid userId = Guid.NewGuid(), personageId = Guid.NewGuid();
            // The same user is staff of a second store, to prove that edits keyed by user and
            // store leave this record alone.
            Users elsewhere = await AddStaffAsync(userId, (await CreateStoreAsync(store.ChannelId, code: "S002")).Id, "E001");

            Users staff = await AddStaffAsync(userId, store.Id, "E001");
            await users.UpdateAsync(userId, store.Id, "李四四", "E002", "13800000000", StoreUserStauts.Normal, personageId);
            await users.UpdateStatusAsync(userId, store.Id, StoreUserStauts.Disable);

            Users saved = await users.GetAsync(userId, store.Id);
            // Assert.Same expects GetAsync to return the instance that was created and then
            // updated in place.
            Assert.Same(staff, saved);
            Assert.Equal((store.Id, store.ChannelId), (saved.StoreId, saved.ChannelId));
            Assert.Equal(("李四四", "E002", "13800000000", StoreUserStauts.Disable, personageId),
                (saved.StaffName, saved.StaffNo, saved.StaffPhone, saved.Status, saved.PersonageId));
            Assert.Equal(("李四", "E001", StoreUserStauts.Normal), (elsewhere.StaffName, elsewhere.StaffNo, elsewhere.Status));
        }

        [Fact]
        public async Task A_user_joins_a_store_once_and_staff_no_is_unique_per_store()
        {
            var channel = await AddChannelAsync();
            Stores store = await CreateStoreAsync(channel.Id);
            Stores otherStore = await CreateStoreAsync(channel.Id, code: "S002");
            Guid first = Guid.NewGuid(), second = Guid.NewGuid();
            await AddStaffAsync(first, store.Id, "E001");
            await AddStaffAsync(second, store.Id, "E002");

            // The same user cannot join the same store twice, even with a new staff number.
            await Assert.ThrowsAsync<UserAlreadyInTheStoreErrorException>(() => AddStaffAsync(first, store.Id, "E009"));
            await Assert.ThrowsAsync<DataAlreadyExistsErrorException>(() => AddStaffAsync(Guid.NewGuid(), store.Id, "E001"));
            // Editing a member onto a staff number already used in the store is refused just as
            // creating one is.
            await Assert.ThrowsAsync<DataAlreadyExistsErrorException>(() =>
                Get<StoreUsersManager>().UpdateAsync(second, store.Id, "王五", "E001", "", StoreUserStauts.Normal, null));
            // Staff numbers are unique only within a store, so E001 is accepted again in the other
            // store.
            Assert.Equal("E001", (await AddStaffAsync(Guid.NewGuid(), otherStore.Id, "E001")).StaffNo);
        }

        [Fact]
        public async Task Staff_needs_ids_an_existing_store_and_a_defined_status()
        {
            Stores store = await CreateStoreAsync((await AddChannelAsync()).Id);

            // An empty store id or user id is a ParameterValueErrorException. An unknown store
            // gives DataNotExistsErrorException.
            await Assert.ThrowsAsync<ParameterValueErrorException>(() => AddStaffAsync(Guid.NewGuid(), Guid.Empty, "E001"));
            await Assert.ThrowsAsync<ParameterValueErrorException>(() => AddStaffAsync(Guid.Empty, store.Id, "E001"));
            await Assert.ThrowsAsync<DataNotExistsErrorException>(() => AddStaffAsync(Guid.NewGuid(), Guid.NewGuid(), "E001"));
            // The exact type ArgumentException is expected for an undefined staff status, unlike
            // the ParameterTypeErrorException expected for SKUs and bookings.
            await Assert.ThrowsAsync<ArgumentException>(() => AddStaffAsync(Guid.NewGuid(), store.Id, "E001", (StoreUserStauts)9));
            // Changing the status of a user who is not staff of the store is expected to fail as
            // missing data.
            await Assert.ThrowsAsync<DataNotExistsErrorException>(() => Get<StoreUsersManager>().UpdateStatusAsync(Guid.NewGuid(), store.Id, StoreUserStauts.Disable));
        }

        [Fact]
        public async Task Staff_profile_binds_the_account_only_of_the_stores_own_staff()
        {
            Stores store = await CreateStoreAsync((await AddChannelAsync()).Id);
            Guid staffUserId = Guid.NewGuid();
            await AddStaffAsync(staffUserId, store.Id, "E001");
            var profiles = Get<StaffInfosManager>();

            var profile = await profiles.CreateAsync(store.Id, staffUserId, null, "李四", "店长", "a.png", "简介", "描述", 1, true);
            // The given user id is kept only when that user is staff of the store. The stranger's
            // UserId is expected to come back null.
            var stranger = await profiles.CreateAsync(store.Id, Guid.NewGuid(), null, "路人", "店员", "b.png", null, null, 2, false);

            Assert.Equal((store.Id, staffUserId, "李四", "店长", true), (profile.StoreId, profile.UserId, profile.Name, profile.Position, profile.IsShow));
            Assert.Null(stranger.UserId);

            Guid personageId = Guid.NewGuid();
            // Passing null clears the bound user id, while the personage id, position and sort are
            // set.
            await profiles.UpdateAsync(profile, store.Id, null, personageId, "李四", "店员", "a.png", "简介", "描述", 3, false);
            Assert.Equal(((Guid?)null, personageId, "店员", 3), (profile.UserId, profile.PersonageId, profile.Position, profile.Sort));
        }

        [Fact]
        public async Task Staff_profile_needs_an_existing_store()
        {
            var profiles = Get<StaffInfosManager>();

            // For profiles, even an empty store id is expected to be DataNotExistsErrorException,
            // not the ParameterValueErrorException used for staff.
            await Assert.ThrowsAsync<DataNotExistsErrorException>(() => profiles.CreateAsync(Guid.Empty, null, null, "李四", "", "", null, null, 0, true));
            await Assert.ThrowsAsync<DataNotExistsErrorException>(() => profiles.CreateAsync(Guid.NewGuid(), null, null, "李四", "", "", null, null, 0, true));
        }

        [Fact]
        public async Task Customer_is_created_once_per_user_and_store_and_edited()
        {
            Stores store = await CreateStoreAsync((await AddChannelAsync()).Id);
            var customers = Get<StoreCustomersManager>();
            Guid userId = Guid.NewGuid();

            Customers customer = await customers.CreateAsync(userId, store.Id, "王五", "C001");
            // A second create for the same user and store is expected to return the existing
            // customer instance rather than add one.
            Assert.Same(customer, await customers.CreateAsync(userId, store.Id, "别名", "C009"));
            await customers.UpdateAsync(userId, store.Id, "王五五", "C002");

            Assert.Same(customer, await customers.GetAsync(userId, store.Id));
            // Looking up by user id alone is expected to find the same customer.
            Assert.Same(customer, await customers.GetAsync(userId));
            Assert.Equal((store.Id, "王五五", "C002"), (customer.StoreId, customer.CustomerName, customer.CustomerNo));
        }

        [Fact]
        public async Task Customer_no_is_unique_per_store_and_ids_are_required()
        {
            var channel = await AddChannelAsync();
            Stores store = await CreateStoreAsync(channel.Id);
            Stores otherStore = await CreateStoreAsync(channel.Id, code: "S002");
            var customers = Get<StoreCustomersManager>();
            Guid second = Guid.NewGuid();
            await customers.CreateAsync(Guid.NewGuid(), store.Id, "王五", "C001");
            await customers.CreateAsync(second, store.Id, "赵六", "C002");

            await Assert.ThrowsAsync<DataAlreadyExistsErrorException>(() => customers.CreateAsync(Guid.NewGuid(), store.Id, "钱七", "C001"));
            await Assert.ThrowsAsync<DataAlreadyExistsErrorException>(() => customers.UpdateAsync(second, store.Id, "赵六", "C001"));
            // Customer numbers are unique only within a store, so C001 is accepted in the other
            // store.
            Assert.Equal("C001", (await customers.CreateAsync(Guid.NewGuid(), otherStore.Id, "钱七", "C001")).CustomerNo);
            // ThrowsAsync matches the exact type, so an empty id must give a plain
            // BusinessException, not a subclass such as ParameterValueErrorException.
            await Assert.ThrowsAsync<BusinessException>(() => customers.CreateAsync(Guid.NewGuid(), Guid.Empty, "钱七", "C003"));
            await Assert.ThrowsAsync<BusinessException>(() => customers.CreateAsync(Guid.Empty, store.Id, "钱七", "C003"));
            await Assert.ThrowsAsync<DataNotExistsErrorException>(() => customers.CreateAsync(Guid.NewGuid(), Guid.NewGuid(), "钱七", "C003"));
        }
    }
}

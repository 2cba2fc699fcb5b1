/*
 * Tests StoresManager's rules for registering and editing stores on top of StoreTestBase. The site
 * is taken from the channel, region ids are resolved to names and a postal code through seeded
 * Regions rows, the store code must be unique within a site, and bad names, epithets, statuses,
 * channels or counties throw. Further tests cover editing, the top and hot flags, lookup by code,
 * and the counters, which the assertions show are added to rather than overwritten.
 */
using System;
using System.Threading.Tasks;
using QuaviNia.XTime.Site.Common;
using QuaviNia.XTime.Site.Exceptions;
using QuaviNia.XTime.Store.Enum.Store;
using QuaviNia.XTime.Store.Store;
using QuaviNia.XTime.Store.Store.Manager;
using Xunit;

namespace QuaviNia.XTime.Store.Tests
{
    public class StoresTests : StoreTestBase
    {
        /// <summary>
        /// Seeds a parent chain where the second argument is the parent id: province 33, city 3301
        /// under it, and county 330106 under the city, whose postal code a store in that county
        /// picks up.
        /// </summary>
        private async Task AddRegionsAsync()
        {
            var regions = Get<IRegionsRepository>();
            await regions.InsertAsync(new Regions(33, 0, "浙江省", "310000"));
            await regions.InsertAsync(new Regions(3301, 33, "杭州市", "310000"));
            await regions.InsertAsync(new Regions(330106, 3301, "西湖区", "310013"));
        }

        /// <summary>
        /// Only the code, province and city vary; the county is always 0, and the Disable status,
        /// email and street are what the edit tests assert.
        /// </summary>
        private Task<Stores> EditAsync(Stores store, string code, int provinceId = 0, int cityId = 0)
        {
            return Get<StoresManager>().UpdateAsync(store, code, "新名字", "新称号", "logo.png", "thumb.png", "image.png", "0571-1", "a@b.c", provinceId, cityId, 0,
                "120.1", "30.2", "新简介", StoreStatus.Disable, "{\"mon\":\"9-18\"}", "新地址", PrincipalType.Personal, PrincipalCertStatus.Certifying,
                "主体", "139", "证书", "标题", "描述", "关键词", null, "优势", false, false, 3m, 0, 0, 0, 0m, 0m, 5, 2);
        }

        [Fact]
        public async Task Register_store_takes_site_from_channel_and_fills_region_and_defaults()
        {
            var channel = await AddChannelAsync();
            await AddRegionsAsync();

            // Only the county is given, so province 33 and city 3301 must be filled by walking up
            // the parents; a score of -1 and a capacity of -5 are both expected to be stored as 0.
            Stores store = await CreateStoreAsync(channel.Id, countyId: 330106, score: -1m, carryingCapacity: -5);

            Assert.Equal((channel.SiteId, channel.Id, "S001"), (store.SiteId, store.ChannelId, store.Code));
            Assert.Equal((33, "浙江省", 3301, "杭州市", 330106, "西湖区", "310013"),
                (store.ProvinceId, store.Province, store.CityId, store.City, store.CountyId, store.County, store.PostalCode));
            // The address detail joins the province, city and county names and the street with no
            // separators.
            Assert.Equal("浙江省杭州市西湖区文三路1号", store.AddressDetail);
            // The empty phone, null email and empty business hours given at creation all come out
            // as "{}".
            Assert.Equal(("{}", "{}", "{}"), (store.Phone, store.Email, store.BusinessHours));
            Assert.Equal((0m, 0), (store.Score, store.CarryingCapacity));
        }

        /// <summary>
        /// The first row gives only city 3301, whose parent fills province 33; the second gives
        /// only province 33, so the city stays 0. Because the edit passes county 0, the old county
        /// id, name and postal code are cleared, and the address is rebuilt from the remaining
        /// names plus the new street.
        /// </summary>
        [Theory]
        [InlineData(0, 3301, 3301, "浙江省杭州市新地址")]
        [InlineData(33, 0, 0, "浙江省新地址")]
        public async Task Region_is_filled_from_a_city_or_a_province_alone_dropping_the_old_county(int provinceId, int cityId, int expectedCityId, string addressDetail)
        {
            var channel = await AddChannelAsync();
            await AddRegionsAsync();
            Stores store = await CreateStoreAsync(channel.Id, countyId: 330106);

            await EditAsync(store, "S001", provinceId, cityId);

            Assert.Equal((33, expectedCityId, 0, null, null), (store.ProvinceId, store.CityId, store.CountyId, store.County, store.PostalCode));
            Assert.Equal(addressDetail, store.AddressDetail);
        }

        [Fact]
        public async Task Store_channel_and_county_must_exist()
        {
            var channel = await AddChannelAsync();

            // An empty channel id is a parameter error, an unknown channel id is a not-exists
            // error, and an existing channel with the unseeded county 999 is also a not-exists
            // error.
            await Assert.ThrowsAsync<ParameterValueErrorException>(() => CreateStoreAsync(Guid.Empty));
            await Assert.ThrowsAsync<DataNotExistsErrorException>(() => CreateStoreAsync(Guid.NewGuid()));
            await Assert.ThrowsAsync<DataNotExistsErrorException>(() => CreateStoreAsync(channel.Id, countyId: 999));
        }

        [Fact]
        public async Task Store_code_is_unique_within_its_site_only()
        {
            var channel = await AddChannelAsync();
            // sameSite shares the first channel's site while otherSite gets its own, so the same
            // code is refused on the shared site but accepted on the other one, keeping that
            // site's id.
            var sameSite = await AddChannelAsync(channel.SiteId);
            var otherSite = await AddChannelAsync();
            await CreateStoreAsync(channel.Id, code: "S001");

            await Assert.ThrowsAsync<DataAlreadyExistsErrorException>(() => CreateStoreAsync(sameSite.Id, code: "S001"));
            Assert.Equal(otherSite.SiteId, (await CreateStoreAsync(otherSite.Id, code: "S001")).SiteId);
        }

        /// <summary>
        /// Each row breaks one rule: an empty name, a whitespace-only epithet, or the status 9,
        /// which is outside the enum; ThrowsAnyAsync accepts ArgumentException or any subclass of
        /// it.
        /// </summary>
        [Theory]
        [InlineData("", "旗舰店", StoreStatus.Normal)]
        [InlineData("一号店", " ", StoreStatus.Normal)]
        [InlineData("一号店", "旗舰店", (StoreStatus)9)]
        public async Task Store_needs_a_name_an_epithet_and_a_defined_status(string name, string epithet, StoreStatus status)
        {
            var channel = await AddChannelAsync();

            await Assert.ThrowsAnyAsync<ArgumentException>(() => CreateStoreAsync(channel.Id, name: name, epithet: epithet, status: status));
        }

        [Fact]
        public async Task Edit_store_keeps_its_own_code_refuses_another_stores_and_sets_top_and_hot()
        {
            var channel = await AddChannelAsync();
            Stores store = await CreateStoreAsync(channel.Id, code: "S001");
            await CreateStoreAsync(channel.Id, code: "S002");
            var manager = Get<StoresManager>();

            // Re-saving a store with its own code is not a conflict, while taking S002 from
            // another store throws, and the later assertion shows the code is still S001
            // afterwards.
            await EditAsync(store, "S001");
            await Assert.ThrowsAsync<DataAlreadyExistsErrorException>(() => EditAsync(store, "S002"));
            await manager.UpdateIsTopAsync(store, true);
            await manager.UpdateIsHotAsync(store, true);

            Assert.Equal(("S001", "新名字", StoreStatus.Disable, "a@b.c", "新地址"), (store.Code, store.Name, store.Status, store.Email, store.AddressDetail));
            Assert.True(store.IsTop && store.IsHot);
        }

        [Fact]
        public async Task Find_store_by_code()
        {
            // Two stores share code S009 on different sites, so the site id passed to GetByCode
            // must pick the second one.
            await CreateStoreAsync((await AddChannelAsync()).Id, code: "S009");
            var channel = await AddChannelAsync();
            Stores store = await CreateStoreAsync(channel.Id, code: "S009");

            Assert.Same(store, await Get<StoresManager>().GetByCode("S009", channel.SiteId));
            // An unknown code gives null rather than an exception.
            Assert.Null(await Get<StoresManager>().GetByCode("S404", channel.SiteId));
        }

        [Fact]
        public async Task Store_counters_add_up()
        {
            Stores store = await CreateStoreAsync((await AddChannelAsync()).Id);
            var manager = Get<StoresManager>();

            // Updates of 3 and then 2 leave ViewCount at 5, showing that the value is added to the
            // count.
            await manager.UpdateViewCountAsync(store, 3);
            await manager.UpdateViewCountAsync(store, 2);
            await manager.UpdateFavoriteCountAsync(store, 1);
            await manager.UpdateCommentCountAsync(store, 4);
            await manager.UpdateShareCountAsync(store, 6);

            Assert.Equal((5, 1, 4, 6), (store.ViewCount, store.FavoriteCount, store.CommentCount, store.ShareCount));
        }
    }
}

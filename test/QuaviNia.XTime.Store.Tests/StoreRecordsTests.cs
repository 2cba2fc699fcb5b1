/*
 * Tests the store-side record managers against the in-memory application that StoreTestBase
 * starts, with one test for each record kind: store descriptions, store orders, category links,
 * payment channels, reserve-fund account openings and withdrawals, and merchant terminal
 * registrations and reports. Each test resolves a manager or repository through Get, creates a
 * record with fixed values, runs the manager's update methods in sequence, and compares several
 * fields at once as a tuple. Some tests read the record back through its repository to confirm it
 * was stored, while others only inspect the object the manager returned.
 */
using System;
using System.Threading.Tasks;
using QuaviNia.XTime.Enum;
using QuaviNia.XTime.Store.Enum.Store;
using QuaviNia.XTime.Store.Store;
using QuaviNia.XTime.Store.Store.Manager;
using Xunit;

namespace QuaviNia.XTime.Store.Tests
{
    public class StoreRecordsTests : StoreTestBase
    {
        /// <summary>
        /// xUnit builds a fresh class instance for each test, so this id differs between tests; no
        /// store with this id is created by these tests.
        /// </summary>
        private readonly Guid _storeId = Guid.NewGuid();

        [Fact]
        public async Task Store_descriptions_are_set_and_edited()
        {
            var manager = Get<StoreInfosManager>();

            // The first argument is null; then come the general description and ten numbered
            // descriptions in order, and the assertion samples the general, the first and the
            // tenth to confirm that order is kept.
            StoreInfos infos = await manager.CreateAsync(null, _storeId, "总述", "一", "二", "三", "四", "五", "六", "七", "八", "九", "十");
            Assert.Equal((_storeId, "总述", "一", "十"), (infos.StoreId, infos.Description, infos.Description1, infos.Description10));

            // The asserts read the same instance without reloading it, so they check what
            // UpdateAsync assigns, not what is persisted.
            await manager.UpdateAsync(infos, "新总述", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10");
            Assert.Equal(("新总述", "1", "5", "10"), (infos.Description, infos.Description1, infos.Description5, infos.Description10));
        }

        [Fact]
        public async Task Store_order_is_saved_and_found_by_order_id()
        {
            var manager = Get<StoreOrdersManager>();
            Guid orderId = Guid.NewGuid();

            // The returned record is ignored; the lookup below uses orderId alone, so it checks
            // that GetAsync finds the record by order id.
            await manager.CreateAsync(_storeId, orderId);

            Orders order = await manager.GetAsync(orderId);
            Assert.Equal((_storeId, orderId), (order.StoreId, order.OrderId));
            // An unknown order id gives null rather than an exception.
            Assert.Null(await manager.GetAsync(Guid.NewGuid()));
        }

        [Fact]
        public async Task Store_categories_link_a_store_and_a_category()
        {
            Guid tenantId = Guid.NewGuid(), categoryId = Guid.NewGuid();

            // The trailing 3 is read back below as ContentQuantity.
            Categories category = await Get<CategoriesManager>().CreateAsync(tenantId, _storeId, categoryId, 3);
            StoreCategories link = await Get<StoreCategoriesManager>().CreateAsync(tenantId, _storeId, categoryId);

            Assert.Equal((tenantId, _storeId, categoryId, 3), (category.TenantId, category.StoreId, category.CategoryId, category.ContentQuantity));
            // GetKeys returns the store id followed by the category id, so the link is keyed on
            // that pair in that order.
            Assert.Equal(new object[] { _storeId, categoryId }, link.GetKeys());
        }

        [Fact]
        public async Task Offline_payment_channel_is_saved()
        {
            Guid applicationClientId = Guid.NewGuid(), paymentDitchId = Guid.NewGuid();

            // The channel is then read back from the repository by its generated Id to show it was
            // saved, not just built.
            PaymentChannels created = await Get<PaymentChannelsManager>().CreateAsync(_storeId, applicationClientId, paymentDitchId, "现金", "cash", "cash.png", "线下现金", "{}");

            PaymentChannels saved = await Get<IStorePaymentChannelsRepository>().GetAsync(x => x.Id == created.Id);
            Assert.NotEqual(Guid.Empty, saved.Id);
            Assert.Equal((_storeId, applicationClientId, paymentDitchId, "现金", "cash", "{}"),
                (saved.StoreId, saved.ApplicationClientId, saved.PaymentDitchId, saved.Name, saved.Code, saved.Config));
            // IsDefault, Sort and Status are not passed to CreateAsync, so these are the values
            // set on creation: not default, sort 0, enabled.
            Assert.Equal((false, 0, Status.Enable), (saved.IsDefault, saved.Sort, saved.Status));
        }

        [Fact]
        public async Task Reserve_fund_account_opening_is_saved_and_updated()
        {
            var manager = Get<StoreBfAccountRegisterManager>();
            Guid id = Guid.NewGuid(), registerId = Guid.NewGuid(), otherChannelId = Guid.NewGuid();

            // The status goes from Applying to Failed, then UpdateAsync replaces the payment
            // channel and sets Succeeded; the saved record must hold only the last values, and
            // RegisterId must be unchanged by both updates.
            BfAccountRegister register = await manager.CreateAsync(id, _storeId, registerId, Guid.NewGuid(), Guid.NewGuid(), BfAccountRegisterStatus.Applying);
            await manager.UpdateStatusAsync(register, BfAccountRegisterStatus.Failed);
            await manager.UpdateAsync(register, otherChannelId, BfAccountRegisterStatus.Succeeded);

            BfAccountRegister saved = await Get<IStoreBfAccountRegisterRepository>().GetAsync(x => x.Id == id);
            Assert.Equal((_storeId, registerId, otherChannelId, BfAccountRegisterStatus.Succeeded), (saved.StoreId, saved.RegisterId, saved.PaymentChannelsId, saved.Status));
        }

        [Fact]
        public async Task Reserve_fund_withdrawal_is_saved_found_and_updated()
        {
            var manager = Get<BfWithdrawalRegisterManager>();
            Guid id = Guid.NewGuid();

            // Several strings are empty and three amounts are zero at creation; the update below
            // fills them, and the first assertion checks that the contract number, deal amount and
            // serial number set here survive it.
            await manager.CreateAsync(id, _storeId, "HT001", 100m, "M001", "DRA|171631247080605", "", 0m, 0m, 0m, "T001", "", BfWithdrawalStatus.Processing);
            BfWithdrawalRegister found = await manager.GetAsync(id);
            // The figures 99 + 1 = 100 match the deal amount of 100 given at creation.
            await manager.UpdateAsync(found, "17161624229670766", 99m, 1m, 100m, "已结算", BfWithdrawalStatus.Succeeded);

            BfWithdrawalRegister saved = await Get<IBfWithdrawalRegisterRepository>().GetAsync(x => x.Id == id);
            Assert.Equal((_storeId, "HT001", 100m, "DRA|171631247080605"), (saved.StoreId, saved.ContractNo, saved.DealAmount, saved.TransSerialNo));
            Assert.Equal(("17161624229670766", 99m, 1m, 100m, "已结算", BfWithdrawalStatus.Succeeded),
                (saved.OrderId, saved.TransMoney, saved.TransFee, saved.TransferTotalAmount, saved.TransRemark, saved.Status));
            Assert.Null(await manager.GetAsync(Guid.NewGuid()));
        }

        [Fact]
        public async Task Merchant_terminal_registration_is_created_and_updated()
        {
            var manager = Get<BfMerchantRegisterManager>();
            Guid id = Guid.NewGuid();

            // All four flags start false and the apply and contract numbers start empty; each
            // following call sets one of them, and the asserts read this same instance rather than
            // reloading it.
            BfMerchantRegister register = await manager.CreateNoSaveAsync(id, "ORG1", "M1", "T1", "login", "a@b.c", "139", "商户", "", "法人", "3301", "R1", "", false, false, false, false);
            await manager.UpdateIsOpenAccountAsync(register, true);
            await manager.UpdateIsUploadAsync(register, true);
            await manager.UpdatePayResultAsync(register, true);
            await manager.UpdateApplyNoAsync(register, "AP1");
            // One call sets both the contract number and the auth flag.
            await manager.UpdateAuthResultAsync(register, "HT1", true);
            // Replaces the mobile given at creation, which the assertion checks.
            await manager.UpdateMobileAsync(register, "138");

            Assert.Equal((id, "ORG1", "M1", "T1", "R1"), (register.Id, register.OrgNo, register.MerchantNo, register.TerminalNo, register.RegNo));
            Assert.Equal(("AP1", "HT1", "138"), (register.ApplyNo, register.ContractNo, register.Mobile));
            Assert.True(register.IsOpenAccount && register.IsUpload && register.PayResult && register.AuthResult);
        }

        [Fact]
        public async Task Merchant_terminal_report_is_created_and_bound()
        {
            var manager = Get<BfMerchantReportManager>();

            // No id is passed, so the non-empty Id asserted below must be assigned when the report
            // is created.
            BfMerchantReport report = await manager.CreateNoSaveAsync("ORG1", "M1", "T1", "login", "SIM1", "DEV1", "", "");
            // The two values land in AuthType and AuthContent, replacing the empty strings given
            // at creation.
            await manager.UpdateAuthBindAsync(report, "password", "secret");

            Assert.NotEqual(Guid.Empty, report.Id);
            Assert.Equal(("ORG1", "T1", "SIM1", "DEV1", "password", "secret"),
                (report.OrgNo, report.TerminalNo, report.SimId, report.UniqueId, report.AuthType, report.AuthContent));
        }
    }
}

/*
 * Holds the bank card details for a store within a tenant: bank name, card number, branch and
 * account holder name, each capped by a MaxLength attribute. The class derives from the keyless
 * Entity base and overrides GetKeys to return StoreId alone, so the store ID is the entity's
 * identity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.Store.Store
{
    /// <summary>
    /// 银行卡
    /// </summary>
    public class BankCards : Entity, IMultiTenant
    {
        public Guid? TenantId { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public Guid StoreId { get; set; }

        /// <summary>
        /// 银行名称
        /// </summary>
        [MaxLength(200, ErrorMessage = "{0}长度不能超过{1}。")]
        public string BankName { get; set; }

        /// <summary>
        /// 银行卡号
        /// </summary>
        [MaxLength(100, ErrorMessage = "{0}长度不能超过{1}。")]
        public string BankNo { get; set; }

        /// <summary>
        /// 支行名称
        /// </summary>
        [MaxLength(200, ErrorMessage = "{0}长度不能超过{1}。")]
        public string BankBranch { get; set; }

        /// <summary>
        /// 开户人姓名
        /// </summary>
        [MaxLength(100, ErrorMessage = "{0}长度不能超过{1}。")]
        public string BankAccountName { get; set; }

        /// <summary>
        /// StoreId is the only key value, so a card is identified purely by the store it belongs
        /// to.
        /// </summary>
        public override object[] GetKeys()
        {
            return new object[] { this.StoreId };
        }

        protected BankCards() { }

        /// <summary>
        /// Assigns every field directly. String lengths are not checked here; only the MaxLength
        /// attributes limit them when validation runs.
        /// </summary>
        public BankCards(Guid? tenantId, Guid storeId, string bankName, string bankNo, string bankBranch, string bankAccountName)
        {
            TenantId = tenantId;
            StoreId = storeId;
            BankName = bankName;
            BankNo = bankNo;
            BankBranch = bankBranch;
            BankAccountName = bankAccountName;
        }

    }
}

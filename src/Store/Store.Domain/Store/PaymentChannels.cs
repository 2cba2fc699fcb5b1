/*
 * Describes an offline payment channel configured for one store and application client and tied to
 * a channel by PaymentDitchId. It carries display fields, a free-form configuration string, a
 * default flag, a sort order and a status. It is keyed by a caller-supplied Guid, tenant-scoped
 * and soft-deletable. Required and MaxLength attributes declare the validation rules, but the
 * constructor assigns values without checking them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;
using QuaviNia.XTime.Enum;

namespace QuaviNia.XTime.Store.Store
{
    /// <summary>支付渠道(线下)</summary>
    public class PaymentChannels : Entity<Guid>, IMultiTenant, ISoftDelete
    {

        /// <summary>
        /// Not set by the constructor; assign it separately for tenant-owned channels.
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>门店ID</summary>
        [Required(ErrorMessage = "{0}不能为空。")]
        public Guid StoreId { get; set; }

        /// <summary>应用程序ID</summary>
        [Required(ErrorMessage = "{0}不能为空。")]
        public Guid ApplicationClientId { get; set; }
        /// <summary>支付渠道ID</summary>
        [Required(ErrorMessage = "{0}不能为空。")]
        public Guid PaymentDitchId { get; set; }

        /// <summary>名称</summary>
        [Required(ErrorMessage = "{0}不能为空。")]
        [MaxLength(200, ErrorMessage = "{0}长度不能超过{1}。")]
        public string Name { get; set; }

        /// <summary>编码</summary>
        [Required(ErrorMessage = "{0}不能为空。")]
        [MaxLength(50, ErrorMessage = "{0}长度不能超过{1}。")]
        public string Code { get; set; }

        /// <summary>图标</summary>
        [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")]
        public string Logo { get; set; }

        /// <summary>简介</summary>
        [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")]
        public string Synopsis { get; set; }

        /// <summary>配置</summary>
        public string Config { get; set; }

        /// <summary>默认</summary>
        public bool IsDefault { get; set; }

        /// <summary>排序</summary>
        public int Sort { get; set; }

        /// <summary>状态</summary>
        public Status Status { get; set; }

        /// <summary>是否删除</summary>
        public bool IsDeleted { get; set; }

        protected PaymentChannels() { }

        /// <summary>
        /// Required on the Guid properties does not reject Guid.Empty, because a Guid value is
        /// never null, so an empty store, client or channel ID passes that attribute. IsDeleted is
        /// not a parameter and starts false.
        /// </summary>
        public PaymentChannels(Guid id, Guid storeId, Guid applicationClientId, Guid paymentDitchId, string name, string code, string logo, string synopsis, string config, bool isDefault, int sort, Status status) : base(id)
        {
            StoreId = storeId;
            ApplicationClientId = applicationClientId;
            PaymentDitchId = paymentDitchId;
            Name = name;
            Code = code;
            Logo = logo;
            Synopsis = synopsis;
            Config = config;
            IsDefault = isDefault;
            Sort = sort;
            Status = status;
        }
    }
}

/*
 * Holds one merchant terminal registration: identity numbers, login, contact and corporate
 * details, a registration number and an application number, plus four progress flags for account
 * opened, documents uploaded, payment and authentication. As a full-audited aggregate root, it
 * carries creation, modification and soft-delete fields. All properties except TenantId have
 * internal setters, so they change only from this assembly. BfMerchantRegisterManager does this by
 * setting one or two fields and returning the same instance unsaved.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.Store.Store
{
    /// <summary>
    /// 商户终端注册表
    /// </summary>
    public class BfMerchantRegister : FullAuditedAggregateRoot<Guid>, IMultiTenant
    {
        /// <summary>
        /// The constructor does not set this, so it is the one property callers can assign
        /// directly.
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// 机构号
        /// </summary>
        [MaxLength(50)]
        public string OrgNo { get; internal set; }

        /// <summary>
        /// 商户号
        /// </summary>
        [MaxLength(50)]
        public string MerchantNo { get; internal set; }

        /// <summary>
        /// 终端号
        /// </summary>
        [MaxLength(50)]
        public string TerminalNo { get; internal set; }

        /// <summary>
        /// 登录账号
        /// </summary>
        [MaxLength(50)]
        public string LoginNo { get; internal set; }
        /// <summary>
        /// 邮箱地址
        /// </summary>
        [MaxLength(100)]
        public string Email { get; internal set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        [MaxLength(100)]
        public string Mobile { get; internal set; }
        /// <summary>
        /// 商户名称
        /// </summary>
        [MaxLength(200)]
        public string MerchantName { get; internal set; }
        /// <summary>
        /// 合同号
        /// </summary>
        [MaxLength(50)]
        public string ContractNo { get; internal set; }
        /// <summary>
        /// 法人名称
        /// </summary>
        [MaxLength(200)]
        public string CorporateName { get; internal set; }

        /// <summary>
        /// 法人证件
        /// </summary>
        [MaxLength(50)]
        public string CorporateIdCard { get; internal set; }
        /// <summary>
        /// 报备编号
        /// </summary>
        [MaxLength(50)]
        public string RegNo { get; internal set; }
        /// <summary>
        /// 申请编号
        /// </summary>
        [MaxLength(50)]
        public string ApplyNo { get; internal set; }
        /// <summary>
        /// 是否开户
        /// </summary>
        public bool IsOpenAccount { get; internal set; } = false;
        /// <summary>
        /// 是否上传证件信息
        /// </summary>
        public bool IsUpload { get; internal set; } = false;
        /// <summary>
        /// 是否支付
        /// </summary>
        public bool PayResult { get; internal set; } = false;
        /// <summary>
        /// 是否认证
        /// </summary>
        public bool AuthResult { get; internal set; } = false;

        /// <summary>
        /// Parameterless constructor kept for ORM materialization.
        /// </summary>
        protected BfMerchantRegister()
        {

        }

        /// <summary>
        /// The id comes from the caller, and BfMerchantRegisterManager.CreateNoSaveAsync passes it
        /// straight through. All sixteen values are assigned without validation.
        /// </summary>
        public BfMerchantRegister(Guid id, string orgNo, string merchantNo, string terminalNo, string loginNo, string email, string mobile, string merchantName, string contractNo, string corporateName, string corporateIdCard, string regNo, string applyNo, bool isOpenAccount, bool isUpload, bool payResult, bool authResult) : base(id)
        {
            OrgNo = orgNo;
            MerchantNo = merchantNo;
            TerminalNo = terminalNo;
            LoginNo = loginNo;
            Email = email;
            Mobile = mobile;
            MerchantName = merchantName;
            ContractNo = contractNo;
            CorporateName = corporateName;
            CorporateIdCard = corporateIdCard;
            RegNo = regNo;
            ApplyNo = applyNo;
            // The four flags come from the arguments, so the false initializers only apply to the
            // parameterless path.
            IsOpenAccount = isOpenAccount;
            IsUpload = isUpload;
            PayResult = payResult;
            AuthResult = authResult;
        }

    }
}

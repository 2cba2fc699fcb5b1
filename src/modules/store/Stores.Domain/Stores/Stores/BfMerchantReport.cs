/*
 * Holds one merchant terminal report: the organization, merchant and terminal numbers and login
 * account, which have internal setters, plus a terminal id, a device unique id and authentication
 * type and content, which have public setters. BfMerchantReportManager creates it with a generated
 * id and updates the two authentication fields together.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.Store.Store
{
    /// <summary>
    /// 商户终端报备表
    /// </summary>
    public class BfMerchantReport : FullAuditedAggregateRoot<Guid>, IMultiTenant
    {
        /// <summary>
        /// The constructor does not set this.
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
        /// 接入终端Id
        /// </summary>
        [MaxLength(50)]
        public string SimId { get; set; }
        /// <summary>
        /// 设备唯一Id
        /// </summary>
        [MaxLength(50)]
        public string UniqueId { get; set; }
        /// <summary>
        /// 认证类型
        /// </summary>
        [MaxLength(50)]
        public string AuthType { get; set; }
        /// <summary>
        /// 认证内容
        /// </summary>
        [MaxLength(500)]
        public string AuthContent { get; set; }

        /// <summary>
        /// Parameterless constructor kept for ORM materialization.
        /// </summary>
        protected BfMerchantReport()
        {

        }

        /// <summary>
        /// Values are assigned as given; the MaxLength limits, such as 500 for the authentication
        /// content, are not checked here.
        /// </summary>
        public BfMerchantReport(Guid id, string orgNo, string merchantNo, string terminalNo, string loginNo, string simId, string uniqueId, string authType, string authContent) : base(id)
        {
            OrgNo = orgNo;
            MerchantNo = merchantNo;
            TerminalNo = terminalNo;
            LoginNo = loginNo;
            // These four fields have public setters, so code outside the manager can change them
            // directly.
            SimId = simId;
            UniqueId = uniqueId;
            AuthType = authType;
            AuthContent = authContent;
        }
      
    }
}

/*
 * Tenant-scoped entity that pairs an organization, merchant and terminal number with a free-form
 * configuration string and a code. It derives from plain Entity, so unlike the register and report
 * entities it has no audit or soft-delete fields, and all of its properties have public setters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.Store.Store
{
    public class BfAccountConfig : Entity<Guid>, IMultiTenant
    {
        /// <summary>
        /// The constructor does not set this, so callers set it.
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// 机构号
        /// </summary>
        [MaxLength(50)]
        public string OrgNo { get; set; }


        /// <summary>
        /// 商户号
        /// </summary>
        [MaxLength(50)]
        public string MerchantNo { get; set; }


        /// <summary>
        /// 终端号
        /// </summary>
        [MaxLength(50)]
        public string TerminalNo { get; set; }
        /// <summary>
        /// 配置
        /// </summary>
        public string Config { get; set; }  

        /// <summary>
        /// 编码
        /// </summary>
        [MaxLength(50)]
        public string Code { get; set; }


        /// <summary>
        /// Parameterless constructor kept for ORM materialization.
        /// </summary>
        protected BfAccountConfig()
        {

        }



        /// <summary>
        /// Takes the id from the caller and assigns each value as given; the MaxLength limits are
        /// not checked here.
        /// </summary>
        public BfAccountConfig(Guid id, string orgNo, string merchantNo, string terminalNo, string config,string code) : base(id)
        {
            OrgNo = orgNo;
            MerchantNo = merchantNo;
            TerminalNo = terminalNo;
            Config = config;
            Code = code;
        }

    }
}

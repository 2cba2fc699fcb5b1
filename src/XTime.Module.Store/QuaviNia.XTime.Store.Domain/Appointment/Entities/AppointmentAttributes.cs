/*
 * Describes one attribute that belongs to an appointment category and is scoped by tenant, site
 * and channel. It has a Guid key and is soft-deletable. The public constructor sets every field,
 * and the protected parameterless one exists for the ORM.
 */
using System;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.Store.Appointment
{
    /// <summary>
    /// 门市预约商品属性
    /// </summary>
    public class AppointmentAttributes : Entity<Guid>, IMultiTenant, ISoftDelete
    {
        /// <summary>
        /// 租户Id
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// 站点Id
        /// </summary>
        public Guid SiteId { get; set; }

        /// <summary>
        /// 频道Id
        /// </summary>
        public Guid ChannelId { get; set; }

        /// <summary>
        /// 预约类型Id
        /// </summary>
        public Guid CategoryId { get; set; }

        /// <summary>
        /// 属性名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 属性编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int Sort { get; set; }
        
        /// <summary>
        /// Required by ISoftDelete; while ABP's soft-delete filter is enabled, rows with true are
        /// excluded from queries.
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        protected AppointmentAttributes() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public AppointmentAttributes(
            Guid id,
            Guid? tenantId,
            Guid siteId,
            Guid channelId,
            Guid categoryId,
            string name,
            string code,
            int sort,
            bool isDeleted)
            : base(id)
        {
            // Every value is copied as given, so passing isDeleted as true creates a row that
            // filtered queries will not return.
            TenantId = tenantId;
            SiteId = siteId;
            ChannelId = channelId;
            CategoryId = categoryId;
            Name = name;
            Code = code;
            Sort = sort;
            IsDeleted = isDeleted;
        }
    }
}

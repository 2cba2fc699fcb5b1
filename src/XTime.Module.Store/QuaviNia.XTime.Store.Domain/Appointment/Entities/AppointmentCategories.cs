using System;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;
using QuaviNia.XTime.Enum;
using QuaviNia.XTime.Store.Enum.Appointment;

namespace QuaviNia.XTime.Store.Appointment
{
    /// <summary>
    /// 门市预约类型
    /// </summary>
    public class AppointmentCategories : Entity<Guid>, IMultiTenant, ISoftDelete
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
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 状态 
        /// </summary>
        public Status Status { get; set; }

        /// <summary>
        /// 配置类型
        /// </summary>
        public AppointmentCategoriesType Type { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int Sort { get; set; }

        /// <summary>
        /// ABP hides rows with this flag set from default queries; deleting marks the row instead
        /// of removing it.
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        protected AppointmentCategories() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public AppointmentCategories(Guid id, Guid siteId, Guid channelId, string name, string code, Status status, AppointmentCategoriesType type, int sort)
            : base(id)
        {
            // TenantId and IsDeleted are not constructor arguments, so they keep null and false
            // until assigned. Status and Type are stored as given, with no IsDefined check.
            SiteId = siteId;
            ChannelId = channelId;
            Name = name;
            Code = code;
            Status = status;
            Sort = sort;
            Type = type;
        }
    }
}

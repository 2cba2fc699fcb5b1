/*
 * Defines a tenant-scoped, soft-deletable entity keyed by a Guid that records a named item with a
 * code and sort position under a site and a channel. The public constructor sets every field,
 * including the deletion flag. The protected parameterless constructor is left for the persistence
 * layer to materialize records.
 */
using System;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.Store.Store
{
    /// <summary>
    /// 门店属性
    /// </summary>
    public class Attributes : Entity<Guid>, IMultiTenant, ISoftDelete
    {
        /// <summary>
        /// Left null for host-level records; ABP's multi-tenancy data filter uses it to scope
        /// queries to the current tenant.
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { get; set; }

        /// <summary>
        /// 频道ID
        /// </summary>
        public Guid ChannelId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 图标
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int Sort { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        public bool IsDeleted { get; set; }

        protected Attributes() { }

        /// <summary>
        /// The caller supplies the Guid Id, which is passed to the base entity. A record can be
        /// created already marked deleted through isDeleted.
        /// </summary>
        public Attributes(Guid id, Guid? tenantId, Guid siteId, Guid channelId, string name,string code, int sort,bool isDeleted) : base(id)
        { 
            TenantId = tenantId;
            SiteId = siteId;
            ChannelId = channelId;
            Name = name;
            Code = code;
            Sort = sort;
            IsDeleted = isDeleted;
        }
    }
}

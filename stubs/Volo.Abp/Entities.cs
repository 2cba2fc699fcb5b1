// Stand-in for the ABP framework: entities, aggregate roots, multi-tenancy and DTO base types, written from their callers here.
using System;

namespace Volo.Abp.Domain.Entities
{
    public abstract class Entity
    {
        public abstract object[] GetKeys();
    }

    public abstract class Entity<TKey> : Entity
    {
        public TKey Id { get; protected internal set; }

        protected Entity() { }

        protected Entity(TKey id)
        {
            Id = id;
        }

        public override object[] GetKeys() => new object[] { Id };
    }

    public class EntityNotFoundException(Type entityType) : Exception($"There is no such an entity of type {entityType.FullName}.");
}

namespace Volo.Abp.Domain.Entities.Auditing
{
    /// <summary>
    /// Unlike ABP, this stub carries no creation or modification audit properties, concurrency
    /// stamp or extra properties, only the Id.
    /// </summary>
    public abstract class AuditedAggregateRoot<TKey> : Entity<TKey>
    {
        protected AuditedAggregateRoot() { }

        protected AuditedAggregateRoot(TKey id) : base(id) { }
    }

    public abstract class FullAuditedAggregateRoot<TKey> : AuditedAggregateRoot<TKey>, ISoftDelete
    {
        public bool IsDeleted { get; set; }

        protected FullAuditedAggregateRoot() { }

        protected FullAuditedAggregateRoot(TKey id) : base(id) { }
    }
}

namespace Volo.Abp.MultiTenancy
{
    public interface IMultiTenant
    {
        Guid? TenantId { get; }
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class EntityDto<TKey>
    {
        public TKey Id { get; set; }
    }
}

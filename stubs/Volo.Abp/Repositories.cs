// Stand-in for the ABP framework: the repository interfaces the managers call and an in-memory repository that really stores and queries.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Volo.Abp.Data;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity> where TEntity : Entity
    {
        Task<TEntity> InsertAsync(TEntity entity);

        Task<TEntity> UpdateAsync(TEntity entity);

        Task UpdateManyAsync(IEnumerable<TEntity> entities);

        Task<List<TEntity>> GetListAsync(Expression<Func<TEntity, bool>> predicate);

        /// <summary>The first match, or null when none.</summary>
        Task<TEntity> FindAsync(Expression<Func<TEntity, bool>> predicate);

        /// <summary>The first match; throws <see cref="EntityNotFoundException"/> when none.</summary>
        Task<TEntity> GetAsync(Expression<Func<TEntity, bool>> predicate);

        Task<TEntity> FirstOrDefaultAsync(Expression<Func<TEntity, bool>> predicate);
    }

    public interface IRepository<TEntity, TKey> : IRepository<TEntity> where TEntity : Entity<TKey> { }

    /// <summary>
    /// Keeps the entities in memory for as long as the application runs. Soft-deleted entities are left out
    /// while the <see cref="ISoftDelete"/> filter is enabled.
    /// </summary>
    public class InMemoryRepository<TEntity>(DataFilter dataFilter) : IRepository<TEntity> where TEntity : Entity
    {
        private readonly List<TEntity> _entities = new();

        /// <summary>
        /// Like ABP, fills an empty Guid Id on insert, but with Guid.NewGuid rather than ABP's
        /// default sequential GUID generator.
        /// </summary>
        public Task<TEntity> InsertAsync(TEntity entity)
        {
            if (entity is Entity<Guid> { Id: var id } withGuid && id == Guid.Empty)
            {
                withGuid.Id = Guid.NewGuid();
            }
            lock (_entities) _entities.Add(entity);
            return Task.FromResult(entity);
        }

        public Task<TEntity> UpdateAsync(TEntity entity)
        {
            lock (_entities)
            {
                int index = _entities.FindIndex(x => ReferenceEquals(x, entity) || x.GetKeys().SequenceEqual(entity.GetKeys()));
                if (index < 0) throw new EntityNotFoundException(typeof(TEntity));
                _entities[index] = entity;
            }
            return Task.FromResult(entity);
        }

        public async Task UpdateManyAsync(IEnumerable<TEntity> entities)
        {
            foreach (TEntity entity in entities) await UpdateAsync(entity).ConfigureAwait(false);
        }

        public Task<List<TEntity>> GetListAsync(Expression<Func<TEntity, bool>> predicate) => Task.FromResult(Query(predicate));

        public Task<TEntity> FindAsync(Expression<Func<TEntity, bool>> predicate) => Task.FromResult(Query(predicate).FirstOrDefault());

        public Task<TEntity> FirstOrDefaultAsync(Expression<Func<TEntity, bool>> predicate) => FindAsync(predicate);

        public async Task<TEntity> GetAsync(Expression<Func<TEntity, bool>> predicate)
        {
            return await FindAsync(predicate).ConfigureAwait(false) ?? throw new EntityNotFoundException(typeof(TEntity));
        }

        private List<TEntity> Query(Expression<Func<TEntity, bool>> predicate)
        {
            // Only the soft-delete filter is applied; unlike ABP, entities implementing
            // IMultiTenant are not filtered by the current tenant.
            bool hideDeleted = dataFilter.IsEnabled<ISoftDelete>();
            Func<TEntity, bool> matches = predicate.Compile();
            lock (_entities)
            {
                return _entities.Where(x => !(hideDeleted && x is ISoftDelete { IsDeleted: true }) && matches(x)).ToList();
            }
        }
    }

    public class InMemoryRepository<TEntity, TKey>(DataFilter dataFilter)
        : InMemoryRepository<TEntity>(dataFilter), IRepository<TEntity, TKey> where TEntity : Entity<TKey>;
}

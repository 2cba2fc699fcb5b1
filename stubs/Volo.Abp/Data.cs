// Stand-in for the ABP framework (Volo.Abp.Data): data seed contributors, the seeder that runs them, and the data filter.
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Threading;
using System.Threading.Tasks;

namespace Volo.Abp.Data
{
    public class DataSeedContext { }

    public interface IDataSeedContributor
    {
        Task SeedAsync(DataSeedContext context);
    }

    /// <summary>Runs every registered data seed contributor.</summary>
    public class DataSeeder(IEnumerable<IDataSeedContributor> contributors)
    {
        public async Task SeedAsync(DataSeedContext context = null)
        {
            foreach (IDataSeedContributor contributor in contributors)
            {
                await contributor.SeedAsync(context ?? new DataSeedContext()).ConfigureAwait(false);
            }
        }
    }

    /// <summary>Filters are enabled unless disabled in the current flow of execution, until the returned handle is disposed.</summary>
    public class DataFilter
    {
        private readonly AsyncLocal<ImmutableHashSet<Type>> _disabled = new();

        public IDisposable Disable<TFilter>()
        {
            ImmutableHashSet<Type> before = _disabled.Value ?? ImmutableHashSet<Type>.Empty;
            _disabled.Value = before.Add(typeof(TFilter));
            return new Restore(() => _disabled.Value = before);
        }

        /// <summary>
        /// Every filter starts enabled here. ABP also reads AbpDataFilterOptions.DefaultStates,
        /// which can start a filter disabled.
        /// </summary>
        public bool IsEnabled<TFilter>() => _disabled.Value?.Contains(typeof(TFilter)) != true;

        private sealed class Restore(Action restore) : IDisposable
        {
            public void Dispose() => restore();
        }
    }
}

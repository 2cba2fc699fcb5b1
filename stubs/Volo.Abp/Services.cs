// Stand-in for the ABP framework: modules, domain services, the unit-of-work attribute and the dependency marker, written from their callers here.
using System;

namespace Volo.Abp.Modularity
{
    public abstract class AbpModule { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class DependsOnAttribute(params Type[] dependedTypes) : Attribute
    {
        public Type[] DependedTypes { get; } = dependedTypes;
    }
}

namespace Volo.Abp.Domain
{
    public class AbpDddDomainModule : Modularity.AbpModule { }
}

namespace Volo.Abp.Guids
{
    public class GuidGenerator
    {
        public Guid Create() => Guid.NewGuid();
    }
}

namespace Volo.Abp.Domain.Services
{
    public abstract class DomainService
    {
        protected Guids.GuidGenerator GuidGenerator { get; } = new Guids.GuidGenerator();
    }
}

namespace Volo.Abp.Uow
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public class UnitOfWorkAttribute : Attribute { }
}

namespace Volo.Abp.DependencyInjection
{
    public interface ITransientDependency { }
}

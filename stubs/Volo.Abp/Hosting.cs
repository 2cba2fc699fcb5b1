// Stand-in for the ABP framework's application host: starts from a module type, walks [DependsOn] and registers each
// module assembly's services by convention, served through Microsoft.Extensions.DependencyInjection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Data;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Services;
using Volo.Abp.Features;
using Volo.Abp.Modularity;

namespace Volo.Abp
{
    public static class AbpApplicationFactory
    {
        /// <summary>
        /// Unlike ABP, modules are never created and no ConfigureServices or initialization step
        /// runs; types are only registered and the provider is built at once, with no Initialize
        /// call.
        /// </summary>
        public static AbpApplication Create<TStartupModule>() where TStartupModule : AbpModule
        {
            var services = new ServiceCollection();
            services.AddSingleton<DataFilter>();
            services.AddSingleton<FeatureDefinitionManager>();
            services.AddTransient<DataSeeder>();

            var modules = new List<Type>();
            CollectModules(typeof(TStartupModule), modules);
            foreach (Assembly assembly in modules.Select(m => m.Assembly).Distinct())
            {
                foreach (Type type in assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition))
                {
                    RegisterByConvention(services, type);
                }
            }
            return new AbpApplication(services.BuildServiceProvider());
        }

        private static void CollectModules(Type moduleType, List<Type> modules)
        {
            if (modules.Contains(moduleType)) return;
            modules.Add(moduleType);
            foreach (Type dependency in moduleType.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.DependedTypes))
            {
                CollectModules(dependency, modules);
            }
        }

        /// <summary>
        /// Repositories: one instance per application under the class and each of its interfaces;
        /// <see cref="ITransientDependency"/> classes under the class and their interfaces; domain services; feature definition providers.
        /// </summary>
        private static void RegisterByConvention(IServiceCollection services, Type type)
        {
            Type[] interfaces = type.GetInterfaces();
            if (interfaces.Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IRepository<>)))
            {
                services.AddSingleton(type);
                foreach (Type serviceType in interfaces) services.AddSingleton(serviceType, sp => sp.GetRequiredService(type));
            }
            else if (interfaces.Contains(typeof(ITransientDependency)))
            {
                services.AddTransient(type);
                // Registers under every interface except the marker, whereas ABP by default
                // exposes a class only under interfaces whose names match its own.
                foreach (Type serviceType in interfaces.Where(i => i != typeof(ITransientDependency))) services.AddTransient(serviceType, type);
            }
            else if (type.IsSubclassOf(typeof(DomainService)))
            {
                services.AddTransient(type);
            }
            else if (type.IsSubclassOf(typeof(FeatureDefinitionProvider)))
            {
                services.AddSingleton(typeof(FeatureDefinitionProvider), type);
            }
        }
    }

    public sealed class AbpApplication(ServiceProvider serviceProvider) : IDisposable
    {
        public IServiceProvider ServiceProvider => serviceProvider;

        public void Dispose() => serviceProvider.Dispose();
    }
}

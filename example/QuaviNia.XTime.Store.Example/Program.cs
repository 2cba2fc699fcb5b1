// The host's part: start the application from the Store module's data layer, seed it, and show what the module registered.
using System;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.Module.Module;
using QuaviNia.XTime.Store.MemoryDb;
using Volo.Abp;
using Volo.Abp.Data;
using Volo.Abp.Features;

using AbpApplication application = AbpApplicationFactory.Create<StoreMemoryDbModule>();
IServiceProvider services = application.ServiceProvider;

await services.GetRequiredService<DataSeeder>().SeedAsync();

Modules module = await services.GetRequiredService<IModulesRepository>().GetAsync(x => x.Code == "XTime.Store");
Console.WriteLine($"module: {module.Code} {module.Name}");

FeatureDefinition feature = services.GetRequiredService<FeatureDefinitionManager>().GetOrNull("XTime.Store");
Console.WriteLine($"feature: {feature.Name} default {feature.DefaultValue}");

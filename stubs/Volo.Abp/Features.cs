// Stand-in for the ABP framework: feature and setting definitions, localizable strings and string value types, written from their callers here.
using System;
using System.Collections.Generic;
using System.Linq;
using Volo.Abp.Localization;
using Volo.Abp.Validation.StringValues;

namespace Volo.Abp.Localization
{
    public class LocalizableString
    {
        public Type ResourceType { get; }

        public string Name { get; }

        private LocalizableString(Type resourceType, string name)
        {
            ResourceType = resourceType;
            Name = name;
        }

        public static LocalizableString Create<TResource>(string name) => new(typeof(TResource), name);
    }
}

namespace Volo.Abp.Validation.StringValues
{
    public interface IStringValueType { }

    public class ToggleStringValueType : IStringValueType { }
}

namespace Volo.Abp.Features
{
    public abstract class FeatureDefinitionProvider
    {
        public abstract void Define(IFeatureDefinitionContext context);
    }

    public interface IFeatureDefinitionContext
    {
        FeatureGroupDefinition GetGroupOrNull(string name);

        FeatureGroupDefinition AddGroup(string name, LocalizableString displayName = null);
    }

    public record FeatureDefinition(string Name, string DefaultValue, LocalizableString DisplayName, LocalizableString Description,
        IStringValueType ValueType, bool IsVisibleToClients, bool IsAvailableToHost);

    public class FeatureGroupDefinition(string name, LocalizableString displayName)
    {
        public string Name { get; } = name;

        public LocalizableString DisplayName { get; } = displayName;

        public List<FeatureDefinition> Features { get; } = new();

        public FeatureDefinition AddFeature(string name, string defaultValue = null, LocalizableString displayName = null, LocalizableString description = null,
            IStringValueType valueType = null, bool isVisibleToClients = true, bool isAvailableToHost = true)
        {
            var feature = new FeatureDefinition(name, defaultValue, displayName, description, valueType, isVisibleToClients, isAvailableToHost);
            Features.Add(feature);
            return feature;
        }
    }

    /// <summary>Runs every feature definition provider once and keeps what they define.</summary>
    public class FeatureDefinitionManager : IFeatureDefinitionContext
    {
        private readonly Dictionary<string, FeatureGroupDefinition> _groups = new();

        public FeatureDefinitionManager(IEnumerable<FeatureDefinitionProvider> providers)
        {
            foreach (FeatureDefinitionProvider provider in providers) provider.Define(this);
        }

        public IReadOnlyCollection<FeatureGroupDefinition> Groups => _groups.Values;

        public FeatureGroupDefinition GetGroupOrNull(string name) => _groups.GetValueOrDefault(name);

        public FeatureGroupDefinition AddGroup(string name, LocalizableString displayName = null)
        {
            var group = new FeatureGroupDefinition(name, displayName);
            // A repeated group name makes Dictionary.Add throw ArgumentException; ABP also rejects
            // it, but with an AbpException.
            _groups.Add(name, group);
            return group;
        }

        /// <summary>
        /// Returns the first match when names repeat and searches no child features; ABP rejects
        /// duplicate feature names and supports child features.
        /// </summary>
        public FeatureDefinition GetOrNull(string name) => _groups.Values.SelectMany(g => g.Features).FirstOrDefault(f => f.Name == name);
    }
}

namespace Volo.Abp.Settings
{
    public interface ISettingDefinitionContext { }

    public abstract class SettingDefinitionProvider
    {
        public abstract void Define(ISettingDefinitionContext context);
    }
}

/*
 * Registers the "XTime.Store" feature as a toggle that defaults to on, inside a shared "Module"
 * feature group. The group is created only if it is not already defined.
 */
using Volo.Abp.Features;
using Volo.Abp.Localization;
using Volo.Abp.Validation.StringValues;
using QuaviNia.XTime.Store.Localization;

namespace QuaviNia.XTime.Store.Settings
{
    /// <summary>
    /// 配置
    /// </summary>
    internal class FeaturesDefinitionProvider : FeatureDefinitionProvider
    {
        public override void Define(IFeatureDefinitionContext context)
        {
            // The group is looked up first because adding a group name that already exists is
            // rejected by the definition context.
            var group = context.GetGroupOrNull("Module");

            if (group == null)
            {
                group = context.AddGroup("Module", LocalizableString.Create<StoreResource>("XTime.Module"));
                // The arguments are name, default "true", display name, no description, a toggle
                // type, visible to clients and available to the host.
                group.AddFeature("XTime.Store", "true", LocalizableString.Create<StoreResource>("XTime.Store"), null, new ToggleStringValueType(), true, true);
            }
            else
            {
                // An existing group receives the same feature definition.
                group.AddFeature("XTime.Store", "true", LocalizableString.Create<StoreResource>("XTime.Store"), null, new ToggleStringValueType(), true, true);
            }
        }
    }
}

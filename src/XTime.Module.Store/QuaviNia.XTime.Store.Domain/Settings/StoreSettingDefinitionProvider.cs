/*
 * Defines no settings: Define is empty, so this provider adds nothing.
 */
using Volo.Abp.Settings;

namespace QuaviNia.XTime.Store.Settings
{
    public class StoreSettingDefinitionProvider : SettingDefinitionProvider
    {
        public override void Define(ISettingDefinitionContext context)
        {
        }
    }
}

/*
 * Setting definition provider for the module. Define adds nothing, so no settings are registered.
 */
using Ixtetor.Galralin.Settings;

namespace Ixtetor.Galralin.CountryData.Settings;

public class CountryDataSettingDefinitionProvider : SettingDefinitionProvider
{
    public override void Define(ISettingDefinitionContext context)
    {
    }
}

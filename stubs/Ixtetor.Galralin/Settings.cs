// Stand-in for the Galralin framework: setting definition providers.
namespace Ixtetor.Galralin.Settings;

public interface ISettingDefinitionContext
{
}

public abstract class SettingDefinitionProvider
{
    public abstract void Define(ISettingDefinitionContext context);
}

/*
 * Holds the constant group name for this module's settings.
 */
namespace Ixtetor.Galralin.CountryData.Settings;

public static class CountryDataSettings
{
    public const string GroupName = "GalralinCountryData";
}

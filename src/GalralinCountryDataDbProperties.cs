/*
 * Holds this module's connection string name, table prefix and schema. The prefix is the shared
 * prefix with "CountryData" appended when the class initialises.
 */
using Ixtetor.Galralin.Data;

namespace Ixtetor.Galralin.CountryData;

public static class GalralinCountryDataDbProperties
{
    public const string ConnectionStringName = "GalralinCountryData";
    public static string DbTablePrefix { get; set; } = GalralinCommonDbProperties.DbTablePrefix + "CountryData";
    public static string DbSchema { get; set; } = GalralinCommonDbProperties.DbSchema;
}

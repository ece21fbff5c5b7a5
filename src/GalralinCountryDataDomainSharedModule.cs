using Ixtetor.Galralin.Modularity;

namespace Ixtetor.Galralin.CountryData;

/// <summary>
/// Shared part of the country data module; it has nothing to register of its own.
/// </summary>
public class GalralinCountryDataDomainSharedModule : GalralinModule
{

}

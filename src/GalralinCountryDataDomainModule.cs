/*
 * Declares the country-data domain module on top of the DDD domain, caching and shared
 * country-data modules. It adds no configuration of its own.
 */
using Ixtetor.Galralin.Caching;
using Ixtetor.Galralin.Domain;
using Ixtetor.Galralin.Modularity;

namespace Ixtetor.Galralin.CountryData;

[DependsOn(
    typeof(GalralinDddDomainModule),
    typeof(GalralinCachingModule),
    typeof(GalralinCountryDataDomainSharedModule)
)]
public class GalralinCountryDataDomainModule : GalralinModule
{

}

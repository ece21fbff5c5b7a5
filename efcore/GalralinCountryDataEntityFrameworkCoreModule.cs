/*
 * Registers the Entity Framework side of the country data: the context on SQLite and one
 * repository implementation for each repository interface. The example host starts its application
 * with this module.
 */
using Ixtetor.Galralin.CountryData.Countries;
using Ixtetor.Galralin.CountryData.Districts;
using Ixtetor.Galralin.CountryData.Subdistricts;
using Ixtetor.Galralin.CountryData.Subdivisions;
using Ixtetor.Galralin.Modularity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Galralin.CountryData.EntityFrameworkCore;

/// <summary>
/// Stores the module on SQLite, with the connection string named
/// <see cref="GalralinCountryDataDbProperties.ConnectionStringName"/> in the host's configuration.
/// </summary>
[DependsOn(typeof(GalralinCountryDataDomainModule))]
public class GalralinCountryDataEntityFrameworkCoreModule : GalralinModule
{
    public override void ConfigureServices(IServiceCollection services)
    {
        // The factory runs whenever a context is built and reads the connection string from the
        // resolved IConfiguration at that point. GetConnectionString gives null when the name is
        // absent. AddDbContext registers the context as scoped by default.
        services.AddDbContext<CountryDataDbContext>((serviceProvider, options) => options.UseSqlite(
            serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString(GalralinCountryDataDbProperties.ConnectionStringName)));

        // Transient, so each resolution creates a new repository.
        services.AddTransient<ICountryRepository, EfCoreCountryRepository>();
        services.AddTransient<ISubdivisionRepository, EfCoreSubdivisionRepository>();
        services.AddTransient<IDistrictRepository, EfCoreDistrictRepository>();
        services.AddTransient<ISubdistrictRepository, EfCoreSubdistrictRepository>();
    }
}

/*
 * The steps run in a fixed order. The schema must exist before seeding writes to it, and seeding
 * must finish before the reads, which run inside one unit of work kept open until the program
 * ends.
 */
using System;
using System.IO;
using Ixtetor.Galralin.CountryData.Countries;
using Ixtetor.Galralin.CountryData.Districts;
using Ixtetor.Galralin.CountryData.EntityFrameworkCore;
using Ixtetor.Galralin.CountryData.Subdivisions;
using Ixtetor.Galralin.Data;
using Ixtetor.Galralin.Modularity;
using Ixtetor.Galralin.Uow;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

// The host's part: build the application, create the database where it is missing, seed it, and
// read it back. The settings and the SQLite file lie beside the program.
Directory.SetCurrentDirectory(AppContext.BaseDirectory);
// The JSON file is not marked optional, so a missing appsettings.json throws here.
var configuration = new ConfigurationBuilder()
    .AddJsonFile("appsettings.json")
    .Build();

using var application = GalralinApplication.Create<GalralinCountryDataEntityFrameworkCoreModule>(configuration);
var services = application.ServiceProvider;

using (var scope = services.CreateScope())
{
    // The context is scoped, so it is taken from a scope disposed right after. EnsureCreated
    // creates the tables only where the database is missing, and leaves a database that already
    // has tables unchanged.
    scope.ServiceProvider.GetRequiredService<CountryDataDbContext>().Database.EnsureCreated();
}

await services.GetRequiredService<IDataSeeder>().SeedAsync(new DataSeedContext());

using var unitOfWork = services.GetRequiredService<IUnitOfWorkManager>().Begin();
var subdivisionRepository = services.GetRequiredService<ISubdivisionRepository>();

Console.WriteLine("Countries:");
foreach (var country in await services.GetRequiredService<ICountryRepository>().GetListAsync())
{
    Console.WriteLine($"  {country.NumericCode} {country.Code} {country.Iso2Code} {country.Name}");
}

Console.WriteLine($"Subdivisions: {await subdivisionRepository.GetCountAsync()}");
Console.WriteLine($"Districts: {await services.GetRequiredService<IDistrictRepository>().GetCountAsync()}");
Console.WriteLine("Subdivisions with their country:");
// With no arguments, this gives every subdivision ordered by its NumericCode, each paired with its
// country by the inner join.
foreach (var item in await subdivisionRepository.GetListWithNavigationPropertiesAsync())
{
    Console.WriteLine($"  {item.Subdivision.Code} {item.Subdivision.Name} ({item.Country.Name})");
}

using System.Linq;
using System.Threading.Tasks;
using Ixtetor.Galralin.CountryData.Countries;
using Ixtetor.Galralin.CountryData.Districts;
using Ixtetor.Galralin.CountryData.Subdivisions;
using Ixtetor.Galralin.Data;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Ixtetor.Galralin.CountryData.Tests;

public class SeedTests : CountryDataTestBase
{
    [Fact]
    public async Task Seeding_twice_stores_Yemen_its_governorates_and_districts_once()
    {
        await SeedAsync();
        // A second application runs the seeder again. The checks below show that this second run
        // adds no rows.
        using (var secondRun = CreateApplication())
        {
            await secondRun.ServiceProvider.GetRequiredService<IDataSeeder>().SeedAsync(new DataSeedContext());
        }

        await WithUnitOfWorkAsync(async () =>
        {
            var countries = await GetRequiredService<ICountryRepository>().GetListAsync();
            var subdivisions = await GetRequiredService<ISubdivisionRepository>().GetListWithNavigationPropertiesAsync();
            var districts = await GetRequiredService<IDistrictRepository>().GetListAsync();

            var yemen = Assert.Single(countries);
            // A Latin name is stored as its own normalized form.
            Assert.Equal(("YEM", "Yemen", "Yemen", (ushort)887), (yemen.Code, yemen.Name, yemen.NormalizedName, yemen.NumericCode));
            Assert.Equal(22, subdivisions.Count);
            Assert.All(subdivisions, s => Assert.Equal(yemen.Id, s.Country.Id));
            // The seeder must store NormalizeArabic of each name. If that function changes, these
            // stored values no longer match it.
            Assert.All(subdivisions, s => Assert.Equal(s.Subdivision.Name.NormalizeArabic(), s.Subdivision.NormalizedName));
            Assert.Equal(333, districts.Count);
            // District codes must be unique, and this holds for all 333 of them.
            Assert.Equal(333, districts.Select(d => d.Code).Distinct().Count());
            Assert.All(districts, d => Assert.Equal(d.Name.NormalizeArabic(), d.NormalizedName));
            return true;
        });
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ixtetor.Galralin.CountryData.Countries;
using Ixtetor.Galralin.CountryData.Districts;
using Ixtetor.Galralin.CountryData.Subdistricts;
using Ixtetor.Galralin.CountryData.Subdivisions;
using Ixtetor.Galralin.Domain.Entities;
using Ixtetor.Galralin.Guids;
using Xunit;

namespace Ixtetor.Galralin.CountryData.Tests;

public class QueryTests : CountryDataTestBase
{
    [Fact]
    public async Task Country_queries_filter_sort_page_count_and_get_by_code()
    {
        await SeedAsync();
        var manager = GetRequiredService<CountryManager>();
        // Each create runs in its own unit of work, so Saudi Arabia and Oman are saved before the
        // queries. With the seeded Yemen that makes three countries.
        await WithUnitOfWorkAsync(() => manager.CreateAsync(682, "SAU", "Saudi Arabia", "SA", "SA", "SAR", "966"));
        await WithUnitOfWorkAsync(() => manager.CreateAsync(512, "OMN", "Oman", "OM", "MU", "OMR", "968"));
        var repository = GetRequiredService<ICountryRepository>();

        await WithUnitOfWorkAsync(async () =>
        {
            // Joining the codes in result order makes every assertion check the order as well as
            // the members.
            async Task<string> Codes(Task<List<Country>> list) => string.Join(",", (await list).Select(c => c.Code));

            Assert.Equal("OMN,SAU,YEM", await Codes(repository.GetListAsync()));
            Assert.Equal("YEM,SAU,OMN", await Codes(repository.GetListAsync(sorting: "Name desc")));
            Assert.Equal("SAU", await Codes(repository.GetListAsync(skipCount: 1, maxResultCount: 1)));
            // Free-text filtering also reaches the currency code and the FIPS code: SAR and MU
            // each pick out one country.
            Assert.Equal("SAU", await Codes(repository.GetListAsync(filterText: "SAR")));
            Assert.Equal("OMN", await Codes(repository.GetListAsync(filterText: "MU")));
            Assert.Equal("YEM", await Codes(repository.GetListAsync(filterText: "Yem")));
            // Both numeric bounds are inclusive: 682 is kept by the minimum and by the maximum.
            Assert.Equal("SAU,YEM", await Codes(repository.GetListAsync(numericCodeMin: 682)));
            Assert.Equal("OMN,SAU", await Codes(repository.GetListAsync(numericCodeMax: 682)));
            // The code and name filters match a part of the value: "OM" finds OMN and "Arab" finds
            // "Saudi Arabia".
            Assert.Equal("OMN", await Codes(repository.GetListAsync(code: "OM")));
            Assert.Equal("SAU", await Codes(repository.GetListAsync(name: "Arab")));
            Assert.Equal("YEM", await Codes(repository.GetListAsync(iso2Code: "YE")));
            Assert.Equal("YEM", await Codes(repository.GetListAsync(fipsCode: "YM")));
            Assert.Equal("OMN", await Codes(repository.GetListAsync(currencyCode: "OMR")));
            Assert.Equal("SAU", await Codes(repository.GetListAsync(phoneCode: "966")));

            Assert.Equal(3, await repository.GetCountAsync());
            // Filters combine, so the minimum of 600 removes Oman's 512 whatever the text matches.
            Assert.Equal(2, await repository.GetCountAsync(filterText: "96", numericCodeMin: 600));
            Assert.Equal("Saudi Arabia", (await repository.GetAsync("SAU")).Name);
            // Get by code matches the whole code, not a part of it.
            await Assert.ThrowsAsync<EntityNotFoundException>(() => repository.GetAsync("SA"));
            // The unit-of-work helper expects a function that returns a value, so a placeholder
            // result is returned.
            return true;
        });
    }

    [Fact]
    public async Task Subdivision_queries_filter_sort_page_count_and_pair_with_the_country()
    {
        await SeedAsync();
        var repository = GetRequiredService<ISubdivisionRepository>();
        // Seeded ids are derived from numeric codes, so Yemen's id is its code 887 passed through
        // ToGuid.
        var yemenId = ((ushort)887).ToGuid();

        await WithUnitOfWorkAsync(async () =>
        {
            // The expected order is not alphabetical by code.
            Assert.Equal(new[] { "YE-DH", "YE-AM", "YE-HJ" }, (await repository.GetListAsync(numericCodeMin: 5, numericCodeMax: 7)).Select(s => s.Code));
            Assert.Equal(new[] { "YE-AD", "YE-AM", "YE-AB" }, (await repository.GetListAsync(code: "YE-A")).Select(s => s.Code));
            // Skipping one drops the first name in descending order, and two results are taken
            // from what remains.
            Assert.Equal(new[] { "Taiz", "Socatra" }, (await repository.GetListAsync(sorting: "Name desc", skipCount: 1, maxResultCount: 2)).Select(s => s.Name));
            Assert.Equal("Sanaa", Assert.Single(await repository.GetListAsync(name: "Sana")).Name);
            Assert.Equal(7, await repository.GetCountAsync(filterText: "Al-"));
            Assert.Equal(22, await repository.GetCountAsync(countryId: yemenId));
            // An unknown country id gives a count of zero, not an error.
            Assert.Equal(0, await repository.GetCountAsync(countryId: Guid.NewGuid()));
            Assert.Equal(3u, (await repository.GetAsync("YE-AD")).NumericCode);

            // Aden's numeric code is 3, so its id is 3 passed through ToGuid.
            var aden = await repository.GetWithNavigationPropertiesAsync(3u.ToGuid());
            Assert.Equal(("Aden", "Yemen"), (aden.Subdivision.Name, aden.Country.Name));
            // Sorting on the pair names the property path, as in "Subdivision.Name".
            var pairs = await repository.GetListWithNavigationPropertiesAsync(filterText: "Al-", countryId: yemenId, sorting: "Subdivision.Name desc", maxResultCount: 2);
            Assert.Equal(new[] { "Amant Al-Asmah", "Al-jawf" }, pairs.Select(p => p.Subdivision.Name));
            Assert.All(pairs, p => Assert.Equal("YEM", p.Country.Code));
            return true;
        });
    }

    [Fact]
    public async Task District_queries_filter_count_and_pair_with_the_subdivision()
    {
        await SeedAsync();
        var repository = GetRequiredService<IDistrictRepository>();

        await WithUnitOfWorkAsync(async () =>
        {
            Assert.Equal(10, await repository.GetCountAsync(subdivisionId: 1u.ToGuid()));
            Assert.Equal(5, await repository.GetCountAsync(numericCodeMin: 329));
            Assert.Equal("Khanfar", Assert.Single(await repository.GetListAsync(filterText: "Khanfar")).Name);
            Assert.Equal(333u, (await repository.GetAsync("YE-AB-Khanfar")).NumericCode);

            var first = await repository.GetWithNavigationPropertiesAsync(1u.ToGuid());
            Assert.Equal(("Sana'a Al-qdimah", "YE-SA"), (first.District.Name, first.Subdivision.Code));
            var aden = await repository.GetListWithNavigationPropertiesAsync(subdivisionId: 3u.ToGuid(), sorting: "District.Name");
            Assert.Equal(8, aden.Count);
            // The sort done by the repository must agree with an ordinal sort of these names.
            Assert.Equal(aden.Select(p => p.District.Name).OrderBy(n => n, StringComparer.Ordinal), aden.Select(p => p.District.Name));
            Assert.All(aden, p => Assert.Equal("Aden", p.Subdivision.Name));
            return true;
        });
    }

    [Fact]
    public async Task Subdistrict_queries_filter_count_and_pair_with_the_district()
    {
        await SeedAsync();
        var repository = GetRequiredService<ISubdistrictRepository>();
        await WithUnitOfWorkAsync(async () =>
        {
            await repository.InsertAsync(new Subdistrict(101u.ToGuid(), 1u.ToGuid(), 101, "YE-SA-1-A", "Bab Al-Yemen", "Bab Al-Yemen"));
            await repository.InsertAsync(new Subdistrict(102u.ToGuid(), 1u.ToGuid(), 102, "YE-SA-1-B", "Al-Qa'"));
            // The last insert is returned because the helper needs a result.
            return await repository.InsertAsync(new Subdistrict(201u.ToGuid(), 2u.ToGuid(), 201, "YE-SA-2-A", "Shamlan"));
        });

        await WithUnitOfWorkAsync(async () =>
        {
            Assert.Equal(2, await repository.GetCountAsync(districtId: 1u.ToGuid()));
            // "Al-" occurs in "Bab Al-Yemen" and "Al-Qa'" and in no other subdistrict.
            Assert.Equal(2, await repository.GetCountAsync(filterText: "Al-"));
            Assert.Equal(new[] { "Shamlan", "Bab Al-Yemen" }, (await repository.GetListAsync(sorting: "Name desc", maxResultCount: 2)).Select(s => s.Name));
            // The code filter matches inside the code, so "1-B" finds "YE-SA-1-B".
            Assert.Equal("Al-Qa'", Assert.Single(await repository.GetListAsync(code: "1-B")).Name);
            Assert.Equal(201u, (await repository.GetAsync("YE-SA-2-A")).NumericCode);

            var shamlan = await repository.GetWithNavigationPropertiesAsync(201u.ToGuid());
            Assert.Equal(("Shamlan", "Azal"), (shamlan.Subdistrict.Name, shamlan.District.Name));
            // The maximum of 102 is inclusive and leaves out 201, so only the subdistricts of
            // district 1 remain.
            var pairs = await repository.GetListWithNavigationPropertiesAsync(numericCodeMax: 102, sorting: "Subdistrict.Code desc");
            Assert.Equal(new[] { "YE-SA-1-B", "YE-SA-1-A" }, pairs.Select(p => p.Subdistrict.Code));
            Assert.All(pairs, p => Assert.Equal("Sana'a Al-qdimah", p.District.Name));
            return true;
        });
    }
}

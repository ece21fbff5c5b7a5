using System;
using System.Threading.Tasks;
using Ixtetor.Galralin.CountryData.Countries;
using Ixtetor.Galralin.CountryData.Districts;
using Ixtetor.Galralin.CountryData.Subdistricts;
using Ixtetor.Galralin.CountryData.Subdivisions;
using Ixtetor.Galralin.Domain.Entities;
using Ixtetor.Galralin.Guids;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Ixtetor.Galralin.CountryData.Tests;

public class ManagerTests : CountryDataTestBase
{
    [Fact]
    public async Task Country_manager_creates_and_updates_a_country()
    {
        var manager = GetRequiredService<CountryManager>();
        var created = await WithUnitOfWorkAsync(() => manager.CreateAsync(682, "SAU", "Saudi Arabia", "SA", "SA", "SAR", "966"));
        // created.ConcurrencyStamp is still current, so this update is accepted.
        var updated = await WithUnitOfWorkAsync(() => manager.UpdateAsync(created.Id, 682, "KSA", "Saudi", "SA", concurrencyStamp: created.ConcurrencyStamp));

        // GetAsync with a Guid is the lookup by id, not the string-code overload that the
        // repositories add.
        var stored = await WithUnitOfWorkAsync(() => GetRequiredService<ICountryRepository>().GetAsync(created.Id));
        Assert.Equal(("KSA", "Saudi", "SA"), (stored.Code, stored.Name, stored.Iso2Code));
        // The update overwrites the optional codes with null, and the row gets a new stamp.
        Assert.Null(stored.FipsCode);
        Assert.Null(stored.PhoneCode);
        Assert.Null(stored.NormalizedName);
        Assert.Equal(updated.ConcurrencyStamp, stored.ConcurrencyStamp);
        Assert.NotEqual(created.ConcurrencyStamp, stored.ConcurrencyStamp);
    }

    [Fact]
    public async Task Country_update_with_a_stale_stamp_fails_on_save_and_one_without_a_stamp_passes()
    {
        var manager = GetRequiredService<CountryManager>();
        var created = await WithUnitOfWorkAsync(() => manager.CreateAsync(682, "SAU", "Saudi Arabia", "SA"));
        await WithUnitOfWorkAsync(() => manager.UpdateAsync(created.Id, 682, "SAU", "Saudi Arabia", "SA", concurrencyStamp: created.ConcurrencyStamp));

        // The update above replaced the stamp that created holds, so this one is stale, and the
        // failure comes when the unit of work saves.
        await Assert.ThrowsAsync<DbUpdateConcurrencyException>(() =>
            WithUnitOfWorkAsync(() => manager.UpdateAsync(created.Id, 682, "SAU", "Stale", "SA", concurrencyStamp: created.ConcurrencyStamp)));
        // Without a stamp there is no stale value to compare, so the update passes.
        await WithUnitOfWorkAsync(() => manager.UpdateAsync(created.Id, 682, "SAU", "Saudi", "SA"));
        // A second update in the same unit of work, with the stamp the first gave: it is not stored yet.
        await WithUnitOfWorkAsync(async () =>
        {
            var first = await manager.UpdateAsync(created.Id, 682, "SAU", "Saudi Kingdom", "SA");
            return await manager.UpdateAsync(created.Id, 682, "SAU", "Saudi", "SA", concurrencyStamp: first.ConcurrencyStamp);
        });

        var stored = await WithUnitOfWorkAsync(() => GetRequiredService<ICountryRepository>().GetAsync(created.Id));
        // The last update from the shared unit of work is the one stored.
        Assert.Equal("Saudi", stored.Name);
    }

    [Fact]
    public async Task Subdivision_manager_creates_and_updates_a_subdivision()
    {
        // Subdivisions need an existing country for their required foreign key, so the seeded rows
        // come first.
        await SeedAsync();
        // The test relies on the seed giving a country the id ((ushort)887).ToGuid().
        var yemenId = ((ushort)887).ToGuid();
        var manager = GetRequiredService<SubdivisionManager>();
        var created = await WithUnitOfWorkAsync(() => manager.CreateAsync(yemenId, 23, "YE-XX", "New Governorate"));
        await WithUnitOfWorkAsync(() => manager.UpdateAsync(created.Id, yemenId, 24, "YE-YY", "Renamed", created.ConcurrencyStamp));

        var stored = await WithUnitOfWorkAsync(() => GetRequiredService<ISubdivisionRepository>().GetAsync(created.Id));
        Assert.Equal((yemenId, 24u, "YE-YY", "Renamed"), (stored.CountryId, stored.NumericCode, stored.Code, stored.Name));
    }

    [Fact]
    public async Task District_manager_creates_and_updates_a_district()
    {
        await SeedAsync();
        var manager = GetRequiredService<DistrictManager>();
        // 1u.ToGuid() and 2u.ToGuid() must be ids of seeded subdivisions, and the update moves the
        // district from the first to the second.
        var created = await WithUnitOfWorkAsync(() => manager.CreateAsync(1u.ToGuid(), 334, "YE-SA-New", "New District"));
        await WithUnitOfWorkAsync(() => manager.UpdateAsync(created.Id, 2u.ToGuid(), 335, "YE-SN-Moved", "Moved", created.ConcurrencyStamp));

        var stored = await WithUnitOfWorkAsync(() => GetRequiredService<IDistrictRepository>().GetAsync(created.Id));
        Assert.Equal((2u.ToGuid(), 335u, "YE-SN-Moved", "Moved"), (stored.SubdivisionId, stored.NumericCode, stored.Code, stored.Name));
    }

    [Fact]
    public async Task Subdistrict_manager_creates_and_updates_a_subdistrict()
    {
        await SeedAsync();
        var manager = GetRequiredService<SubdistrictManager>();
        // Here the same values must be ids of seeded districts.
        var created = await WithUnitOfWorkAsync(() => manager.CreateAsync(1u.ToGuid(), 1, "YE-SA-SanaaAlqdimah-1", "Old Quarter"));
        await WithUnitOfWorkAsync(() => manager.UpdateAsync(created.Id, 2u.ToGuid(), 2, "YE-SA-Azal-1", "Azal Quarter", created.ConcurrencyStamp));

        var stored = await WithUnitOfWorkAsync(() => GetRequiredService<ISubdistrictRepository>().GetAsync(created.Id));
        Assert.Equal((2u.ToGuid(), 2u, "YE-SA-Azal-1", "Azal Quarter"), (stored.DistrictId, stored.NumericCode, stored.Code, stored.Name));
    }

    [Fact]
    public async Task Managers_refuse_a_whitespace_only_code_before_any_repository_call()
    {
        // The ids are unknown: a repository read before the checks would throw EntityNotFoundException.
        var unknown = Guid.NewGuid();
        await WithUnitOfWorkAsync(async () =>
        {
            await Assert.ThrowsAsync<ArgumentException>(() => GetRequiredService<CountryManager>().UpdateAsync(unknown, 1, "   ", "Name", "XX"));
            await Assert.ThrowsAsync<ArgumentException>(() => GetRequiredService<SubdivisionManager>().UpdateAsync(unknown, unknown, 1, "   ", "Name"));
            await Assert.ThrowsAsync<ArgumentException>(() => GetRequiredService<DistrictManager>().UpdateAsync(unknown, unknown, 1, "   ", "Name"));
            await Assert.ThrowsAsync<ArgumentException>(() => GetRequiredService<SubdistrictManager>().UpdateAsync(unknown, unknown, 1, "   ", "Name"));
            // With a valid code, the unknown id is reached and the lookup throws. This shows that
            // the ArgumentExceptions above came from the checks.
            await Assert.ThrowsAsync<EntityNotFoundException>(() => GetRequiredService<CountryManager>().UpdateAsync(unknown, 1, "XX", "Name", "XX"));
            return true;
        });
    }

    [Fact]
    public async Task Country_checks_bound_the_code_lengths_and_let_the_optional_codes_be_null()
    {
        var manager = GetRequiredService<CountryManager>();
        await WithUnitOfWorkAsync(async () =>
        {
            // "X" is too short, and "ABCDEF" is one over the maximum of 5 that the model also
            // sets. "ABCDE" below is accepted.
            await Assert.ThrowsAsync<ArgumentException>(() => manager.CreateAsync(1, "X", "Name", "XX"));
            await Assert.ThrowsAsync<ArgumentException>(() => manager.CreateAsync(1, "ABCDEF", "Name", "XX"));
            await Assert.ThrowsAsync<ArgumentException>(() => manager.CreateAsync(1, "ABC", "Name", "XX", currencyCode: "ABCDEF"));
            // The normalized name, like the name, takes 2 to 64 characters.
            Assert.Throws<ArgumentException>(() => new Country(Guid.NewGuid(), 1, "ABC", "Name", "X", "XX", null, null, null));
            // A one-letter iso2Code is in bounds.
            return await manager.CreateAsync(1, "ABCDE", "Name", "X");
        });

        // Only the last create is stored, because the rejected calls leave nothing to save.
        Assert.Equal(1, await WithUnitOfWorkAsync(() => GetRequiredService<ICountryRepository>().GetCountAsync()));
    }
}

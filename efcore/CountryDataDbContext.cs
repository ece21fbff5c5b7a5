/*
 * Entity Framework context holding the four tables of the country data, mapped by
 * ConfigureCountryData. The repositories' joins read its Countries, Subdivisions and Districts
 * sets directly.
 */
using Ixtetor.Galralin.CountryData.Countries;
using Ixtetor.Galralin.CountryData.Districts;
using Ixtetor.Galralin.CountryData.Subdistricts;
using Ixtetor.Galralin.CountryData.Subdivisions;
using Microsoft.EntityFrameworkCore;

namespace Ixtetor.Galralin.CountryData.EntityFrameworkCore;

public class CountryDataDbContext : DbContext
{
    public DbSet<Country> Countries { get; set; }

    public DbSet<Subdivision> Subdivisions { get; set; }

    public DbSet<District> Districts { get; set; }

    public DbSet<Subdistrict> Subdistricts { get; set; }

    /// <summary>
    /// Receives its options, including the SQLite provider, from the AddDbContext registration in
    /// the module.
    /// </summary>
    public CountryDataDbContext(DbContextOptions<CountryDataDbContext> options)
        : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        base.OnModelCreating(builder);

        builder.ConfigureCountryData();
    }
}

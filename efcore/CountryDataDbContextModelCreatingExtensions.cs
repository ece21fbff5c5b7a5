/*
 * Maps a chain of four entities, each child holding a required foreign key to the one above it:
 * Subdivision to Country, District to Subdivision, Subdistrict to District. The relationships are
 * declared without navigation properties. Entities therefore carry only the key ids, and the
 * repositories pair rows with their parents through explicit joins.
 */
using Ixtetor.Galralin.CountryData.Countries;
using Ixtetor.Galralin.CountryData.Districts;
using Ixtetor.Galralin.CountryData.Subdistricts;
using Ixtetor.Galralin.CountryData.Subdivisions;
using Microsoft.EntityFrameworkCore;

namespace Ixtetor.Galralin.CountryData.EntityFrameworkCore;

/// <summary>
/// Maps the entities to their tables, with the maximum lengths that the entity constructors check.
/// </summary>
public static class CountryDataDbContextModelCreatingExtensions
{
    public static void ConfigureCountryData(this ModelBuilder builder)
    {
        builder.Entity<Country>(b =>
        {
            // Prefix and schema come from GalralinCountryDataDbProperties, so changing them points
            // the model at differently named tables for all four entities.
            b.ToTable(GalralinCountryDataDbProperties.DbTablePrefix + "Countries", GalralinCountryDataDbProperties.DbSchema);
            b.Property(x => x.Code).IsRequired().HasMaxLength(5);
            b.Property(x => x.Name).IsRequired().HasMaxLength(64);
            b.Property(x => x.NormalizedName).HasMaxLength(64);
            b.Property(x => x.Iso2Code).IsRequired().HasMaxLength(5);
            b.Property(x => x.FipsCode).HasMaxLength(5);
            b.Property(x => x.CurrencyCode).HasMaxLength(5);
            b.Property(x => x.PhoneCode).HasMaxLength(5);
            // As a concurrency token, the original stamp is added to the WHERE clause of each
            // UPDATE and DELETE. If the stored stamp has changed in the meantime, no row matches
            // and SaveChanges throws DbUpdateConcurrencyException.
            b.Property(x => x.ConcurrencyStamp).IsConcurrencyToken().HasMaxLength(40);
        });

        builder.Entity<Subdivision>(b =>
        {
            b.ToTable(GalralinCountryDataDbProperties.DbTablePrefix + "Subdivisions", GalralinCountryDataDbProperties.DbSchema);
            b.Property(x => x.Code).IsRequired().HasMaxLength(32);
            b.Property(x => x.Name).IsRequired().HasMaxLength(64);
            b.Property(x => x.NormalizedName).HasMaxLength(64);
            b.Property(x => x.ConcurrencyStamp).IsConcurrencyToken().HasMaxLength(40);
            // This relationship is required, so EF Core's default delete behaviour is cascade.
            // Deleting a country deletes its subdivisions, and in turn their districts and
            // subdistricts, whose keys are required the same way below.
            b.HasOne<Country>().WithMany().HasForeignKey(x => x.CountryId).IsRequired();
        });

        builder.Entity<District>(b =>
        {
            b.ToTable(GalralinCountryDataDbProperties.DbTablePrefix + "Districts", GalralinCountryDataDbProperties.DbSchema);
            b.Property(x => x.Code).IsRequired().HasMaxLength(32);
            b.Property(x => x.Name).IsRequired().HasMaxLength(64);
            b.Property(x => x.NormalizedName).HasMaxLength(64);
            b.Property(x => x.ConcurrencyStamp).IsConcurrencyToken().HasMaxLength(40);
            b.HasOne<Subdivision>().WithMany().HasForeignKey(x => x.SubdivisionId).IsRequired();
        });

        builder.Entity<Subdistrict>(b =>
        {
            b.ToTable(GalralinCountryDataDbProperties.DbTablePrefix + "Subdistricts", GalralinCountryDataDbProperties.DbSchema);
            b.Property(x => x.Code).IsRequired().HasMaxLength(32);
            b.Property(x => x.Name).IsRequired().HasMaxLength(64);
            b.Property(x => x.NormalizedName).HasMaxLength(64);
            b.Property(x => x.ConcurrencyStamp).IsConcurrencyToken().HasMaxLength(40);
            b.HasOne<District>().WithMany().HasForeignKey(x => x.DistrictId).IsRequired();
        });
    }
}

/*
 * Domain service that creates and updates countries through the country repository. Both methods
 * validate their inputs before touching the entity, using the entity's length bounds. They use
 * NotNullOrWhiteSpace, so a whitespace-only value such as "  " for code passes the constructor's
 * NotNull and length check but is rejected here. Create builds through the constructor without a
 * normalized name. Update assigns the unchecking setters directly, so these upfront checks are the
 * only validation an update gets.
 */
using System;
using System.Threading.Tasks;
using Ixtetor.Galralin.CountryData.Entities;
using Ixtetor.Galralin.Data;
using Ixtetor.Galralin.Domain.Services;
using Ixtetor.Galralin.Guids;
using Ixtetor.Galralin.Uow;

namespace Ixtetor.Galralin.CountryData.Countries;

public abstract class CountryManagerBase : DomainService
{
    /// <summary>
    /// Assigned once by the constructor and used by both methods for persistence.
    /// </summary>
    protected ICountryRepository _countryRepository;

    public CountryManagerBase(ICountryRepository countryRepository)
    {
        _countryRepository = countryRepository;
    }

    public virtual async Task<Country> CreateAsync(ushort numericCode, string code, string name, string iso2Code, string fipsCode = null, string currencyCode = null, string phoneCode = null)
    {
        Check.NotNullOrWhiteSpace(code, nameof(code));
        Check.Length(code, nameof(code), 5, 2);
        Check.NotNullOrWhiteSpace(name, nameof(name));
        Check.Length(name, nameof(name), 64, 2);
        Check.NotNullOrWhiteSpace(iso2Code, nameof(iso2Code));
        Check.Length(iso2Code, nameof(iso2Code), 5, 1);
        Check.Length(fipsCode, nameof(fipsCode), 5, 0);
        Check.Length(currencyCode, nameof(currencyCode), 5, 0);
        Check.Length(phoneCode, nameof(phoneCode), 5, 0);

        // Uses the overload without a normalized name, so the inserted country has NormalizedName
        // null; the new id comes from the GuidGenerator available to this service.
        var country = new Country(
         GuidGenerator.Create(),
         numericCode,
         code,
         name,
         iso2Code,
         fipsCode,
         currencyCode,
         phoneCode
        );

        return await _countryRepository.InsertAsync(country);
    }

    /// <summary>
    /// Every field is overwritten, so leaving fipsCode, currencyCode or phoneCode at their null
    /// defaults clears existing values; NormalizedName is left unchanged.
    /// </summary>
    public virtual async Task<Country> UpdateAsync(Guid id, ushort numericCode, string code, string name, string iso2Code, string fipsCode = null, string currencyCode = null, string phoneCode = null, string concurrencyStamp = null)
    {
        Check.NotNullOrWhiteSpace(code, nameof(code));
        Check.Length(code, nameof(code), 5, 2);
        Check.NotNullOrWhiteSpace(name, nameof(name));
        Check.Length(name, nameof(name), 64, 2);
        Check.NotNullOrWhiteSpace(iso2Code, nameof(iso2Code));
        Check.Length(iso2Code, nameof(iso2Code), 5, 1);
        Check.Length(fipsCode, nameof(fipsCode), 5, 0);
        Check.Length(currencyCode, nameof(currencyCode), 5, 0);
        Check.Length(phoneCode, nameof(phoneCode), 5, 0);

        // Loads the stored entity by id before any field is changed.
        var country = await _countryRepository.GetAsync(id);

        country.NumericCode = numericCode;
        country.Code = code;
        country.Name = name;
        country.Iso2Code = iso2Code;
        country.FipsCode = fipsCode;
        country.CurrencyCode = currencyCode;
        country.PhoneCode = phoneCode;

        // Only a non-null stamp replaces the one loaded with the entity.
        country.SetConcurrencyStampIfNotNull(concurrencyStamp);

        return await _countryRepository.UpdateAsync(country);
    }
}

/*
 * Creates and updates subdivisions through the subdivision repository. Unlike the district and
 * subdistrict managers, it derives from GalralinCountryDataDomainService, so NormalizeName is
 * available, though neither method here calls it. Each method validates its input first.
 * CreateAsync then builds a Subdivision with a generated id and inserts it. UpdateAsync loads the
 * existing subdivision, overwrites its fields and saves it back.
 */
using Ixtetor.Galralin.Data;
using System;
using System.Threading.Tasks;
using Ixtetor.Galralin.Domain.Services;
using Ixtetor.Galralin.Domain.Entities;
using Ixtetor.Galralin.Domain.Repositories;


using Ixtetor.Galralin;
using Ixtetor.Galralin.CountryData.Subdivisions;

namespace Ixtetor.Galralin.CountryData.Subdivisions;

public abstract class SubdivisionManagerBase : GalralinCountryDataDomainService
{
    protected ISubdivisionRepository _subdivisionRepository;

    public SubdivisionManagerBase(ISubdivisionRepository subdivisionRepository)
    {
        _subdivisionRepository = subdivisionRepository;
    }

    public virtual async Task<Subdivision> CreateAsync(
    Guid countryId, uint numericCode, string code, string name)
    {
        Check.NotNull(countryId, nameof(countryId));
        // Stricter than the entity constructor: for example, a code of two spaces passes the
        // constructor's null and two-character length checks but fails here.
        Check.NotNullOrWhiteSpace(code, nameof(code));
        Check.Length(code, nameof(code), 32, 2);
        Check.NotNullOrWhiteSpace(name, nameof(name));
        Check.Length(name, nameof(name), 64, 2);

        var subdivision = new Subdivision
        (
         GuidGenerator.Create(),
         countryId,
         numericCode, code, name
        );

        return await _subdivisionRepository.InsertAsync(subdivision).ConfigureAwait(false);
    }

    public virtual async Task<Subdivision> UpdateAsync(
    Guid id,
    Guid countryId, uint numericCode, string code, string name, string concurrencyStamp = null)
    {
        Check.NotNull(countryId, nameof(countryId));
        Check.NotNullOrWhiteSpace(code, nameof(code));
        Check.Length(code, nameof(code), 32, 2);
        Check.NotNullOrWhiteSpace(name, nameof(name));
        Check.Length(name, nameof(name), 64, 2);

        // The property assignments below skip the constructor checks, which is why the validation
        // above repeats them. NormalizedName is not reassigned, so a renamed subdivision keeps its
        // earlier normalized value.
        var subdivision = await _subdivisionRepository.GetAsync(id).ConfigureAwait(false);

        subdivision.CountryId = countryId;
        subdivision.NumericCode = numericCode;
        subdivision.Code = code;
        subdivision.Name = name;


        // The caller's stamp, null by default, is handed to the entity just before the repository
        // update.
        subdivision.SetConcurrencyStampIfNotNull(concurrencyStamp);
        return await _subdivisionRepository.UpdateAsync(subdivision).ConfigureAwait(false);
    }

}

/*
 * Creates and updates districts through the district repository. Each method validates its input
 * first. CreateAsync then builds a District with a freshly generated id and inserts it.
 * UpdateAsync loads the existing district, overwrites its fields and saves it back. This
 * validation is stricter than the entity constructor's because it also refuses whitespace-only
 * codes and names.
 */
using Ixtetor.Galralin.Data;
using System;
using System.Threading.Tasks;
using Ixtetor.Galralin.Domain.Services;
using Ixtetor.Galralin.Domain.Entities;
using Ixtetor.Galralin.Domain.Repositories;


using Ixtetor.Galralin;
using Ixtetor.Galralin.CountryData.Districts;

namespace Ixtetor.Galralin.CountryData.Districts;

public abstract class DistrictManagerBase : DomainService
{
    protected IDistrictRepository _districtRepository;

    public DistrictManagerBase(IDistrictRepository districtRepository)
    {
        _districtRepository = districtRepository;
    }

    public virtual async Task<District> CreateAsync(
    Guid subdivisionId, uint numericCode, string code, string name)
    {
        Check.NotNull(subdivisionId, nameof(subdivisionId));
        // For example, a code of two spaces passes the constructor's null and two-character length
        // checks but fails here.
        Check.NotNullOrWhiteSpace(code, nameof(code));
        Check.Length(code, nameof(code), 32, 2);
        Check.NotNullOrWhiteSpace(name, nameof(name));
        Check.Length(name, nameof(name), 64, 2);

        var district = new District
        (
         GuidGenerator.Create(),
         subdivisionId,
         numericCode, code, name
        );

        return await _districtRepository.InsertAsync(district).ConfigureAwait(false);
    }

    public virtual async Task<District> UpdateAsync(
    Guid id,
    Guid subdivisionId, uint numericCode, string code, string name, string concurrencyStamp = null)
    {
        Check.NotNull(subdivisionId, nameof(subdivisionId));
        Check.NotNullOrWhiteSpace(code, nameof(code));
        Check.Length(code, nameof(code), 32, 2);
        Check.NotNullOrWhiteSpace(name, nameof(name));
        Check.Length(name, nameof(name), 64, 2);

        // The property assignments below skip the constructor checks, which is why the validation
        // above repeats them. NormalizedName is not reassigned, so a renamed district keeps its
        // earlier normalized value.
        var district = await _districtRepository.GetAsync(id).ConfigureAwait(false);

        district.SubdivisionId = subdivisionId;
        district.NumericCode = numericCode;
        district.Code = code;
        district.Name = name;


        // The caller's stamp, null by default, is handed to the entity just before the repository
        // update.
        district.SetConcurrencyStampIfNotNull(concurrencyStamp);
        return await _districtRepository.UpdateAsync(district).ConfigureAwait(false);
    }

}

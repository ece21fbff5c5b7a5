/*
 * Creates and updates subdistricts through the subdistrict repository. Each method validates its
 * input first. CreateAsync then builds a Subdistrict with a freshly generated id and inserts it.
 * UpdateAsync loads the existing subdistrict, overwrites its fields and saves it back. This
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
using Ixtetor.Galralin.CountryData.Subdistricts;

namespace Ixtetor.Galralin.CountryData.Subdistricts;

public abstract class SubdistrictManagerBase : DomainService
{
    protected ISubdistrictRepository _subdistrictRepository;

    public SubdistrictManagerBase(ISubdistrictRepository subdistrictRepository)
    {
        _subdistrictRepository = subdistrictRepository;
    }

    public virtual async Task<Subdistrict> CreateAsync(
    Guid districtId, uint numericCode, string code, string name)
    {
        Check.NotNull(districtId, nameof(districtId));
        // For example, a code of two spaces passes the constructor's null and two-character length
        // checks but fails here.
        Check.NotNullOrWhiteSpace(code, nameof(code));
        Check.Length(code, nameof(code), 32, 2);
        Check.NotNullOrWhiteSpace(name, nameof(name));
        Check.Length(name, nameof(name), 64, 2);

        var subdistrict = new Subdistrict
        (
         GuidGenerator.Create(),
         districtId,
         numericCode, code, name
        );

        return await _subdistrictRepository.InsertAsync(subdistrict).ConfigureAwait(false);
    }

    public virtual async Task<Subdistrict> UpdateAsync(
    Guid id,
    Guid districtId, uint numericCode, string code, string name, string concurrencyStamp = null)
    {
        Check.NotNull(districtId, nameof(districtId));
        Check.NotNullOrWhiteSpace(code, nameof(code));
        Check.Length(code, nameof(code), 32, 2);
        Check.NotNullOrWhiteSpace(name, nameof(name));
        Check.Length(name, nameof(name), 64, 2);

        // The property assignments below skip the constructor checks, which is why the validation
        // above repeats them. NormalizedName is not reassigned, so a renamed subdistrict keeps its
        // earlier normalized value.
        var subdistrict = await _subdistrictRepository.GetAsync(id).ConfigureAwait(false);

        subdistrict.DistrictId = districtId;
        subdistrict.NumericCode = numericCode;
        subdistrict.Code = code;
        subdistrict.Name = name;


        // The caller's stamp, null by default, is handed to the entity just before the repository
        // update.
        subdistrict.SetConcurrencyStampIfNotNull(concurrencyStamp);
        return await _subdistrictRepository.UpdateAsync(subdistrict).ConfigureAwait(false);
    }

}

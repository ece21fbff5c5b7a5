/*
 * Reads subdistricts, either alone or paired with their district. Each list and count method first
 * narrows the subdistrict set through ApplyFilter. The navigation variants then join districts
 * onto that result, so filters see subdistrict columns while ordering and paging see the pairs. A
 * count with the same filters matches the total number of list rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixtetor.Galralin.CountryData.Districts;
using Ixtetor.Galralin.CountryData.EntityFrameworkCore;
using Ixtetor.Galralin.Domain.Entities;
using Ixtetor.Galralin.Domain.Repositories.EntityFrameworkCore;
using Ixtetor.Galralin.Uow;
using Microsoft.EntityFrameworkCore;

namespace Ixtetor.Galralin.CountryData.Subdistricts;

public class EfCoreSubdistrictRepository : EfCoreRepository<CountryDataDbContext, Subdistrict, Guid>, ISubdistrictRepository
{
    public EfCoreSubdistrictRepository(IUnitOfWorkManager unitOfWorkManager)
        : base(unitOfWorkManager)
    {
    }

    public virtual async Task<SubdistrictWithNavigationProperties> GetWithNavigationPropertiesAsync(
        Guid id,
        CancellationToken cancellationToken = default)
    {
        // Narrows to the one id before joining. Returns null when no subdistrict has that id, or
        // when its district row is missing, because the join is inner.
        return await JoinDistricts(GetDbSet().Where(e => e.Id == id))
            .FirstOrDefaultAsync(cancellationToken).ConfigureAwait(false);
    }

    public virtual async Task<List<SubdistrictWithNavigationProperties>> GetListWithNavigationPropertiesAsync(
        string filterText = null,
        uint? numericCodeMin = null,
        uint? numericCodeMax = null,
        string code = null,
        string name = null,
        Guid? districtId = null,
        string sorting = null,
        int maxResultCount = int.MaxValue,
        int skipCount = 0,
        CancellationToken cancellationToken = default)
    {
        var query = JoinDistricts(ApplyFilter(GetDbSet(), filterText, numericCodeMin, numericCodeMax, code, name, districtId));
        // Sorting names properties of the pair, prefixed with Subdistrict or District, as in
        // "District.Name desc". Without sorting, pairs are ordered by the subdistrict's
        // NumericCode. Skip and take apply to the pairs.
        return await query.PageBy(sorting, "Subdistrict.NumericCode", maxResultCount, skipCount)
            .ToListAsync(cancellationToken).ConfigureAwait(false);
    }

    public virtual async Task<List<Subdistrict>> GetListAsync(
        string filterText = null,
        uint? numericCodeMin = null,
        uint? numericCodeMax = null,
        string code = null,
        string name = null,
        Guid? districtId = null,
        string sorting = null,
        int maxResultCount = int.MaxValue,
        int skipCount = 0,
        CancellationToken cancellationToken = default)
    {
        var query = ApplyFilter(GetDbSet(), filterText, numericCodeMin, numericCodeMax, code, name, districtId);
        // Sorting here uses Subdistrict's own property names, such as "Code desc".
        return await query.PageBy(sorting, "NumericCode", maxResultCount, skipCount)
            .ToListAsync(cancellationToken).ConfigureAwait(false);
    }

    public virtual async Task<long> GetCountAsync(
        string filterText = null,
        uint? numericCodeMin = null,
        uint? numericCodeMax = null,
        string code = null,
        string name = null,
        Guid? districtId = null,
        CancellationToken cancellationToken = default)
    {
        var query = ApplyFilter(GetDbSet(), filterText, numericCodeMin, numericCodeMax, code, name, districtId);
        return await query.LongCountAsync(cancellationToken).ConfigureAwait(false);
    }

    public virtual async Task<Subdistrict> GetAsync(string code)
    {
        // Code must match exactly, unlike the list filter. Throws EntityNotFoundException carrying
        // the code when nothing matches. When the code is duplicated, the database picks which row
        // comes first.
        return await GetDbSet().FirstOrDefaultAsync(e => e.Code == code).ConfigureAwait(false)
            ?? throw new EntityNotFoundException(typeof(Subdistrict), code);
    }

    /// <summary>
    /// Pairs each subdistrict with its district.
    /// </summary>
    protected virtual IQueryable<SubdistrictWithNavigationProperties> JoinDistricts(IQueryable<Subdistrict> subdistricts)
    {
        // Inner join on DistrictId, so subdistricts without a found district drop out. The
        // required foreign key makes a missing district unusual. The result is still a query and
        // runs as a single statement when enumerated.
        return from subdistrict in subdistricts
               join district in GetDbContext().Districts on subdistrict.DistrictId equals district.Id
               select new SubdistrictWithNavigationProperties { Subdistrict = subdistrict, District = district };
    }

    protected virtual IQueryable<Subdistrict> ApplyFilter(
        IQueryable<Subdistrict> query,
        string filterText,
        uint? numericCodeMin,
        uint? numericCodeMax,
        string code,
        string name,
        Guid? districtId)
    {
        // Only given arguments add a condition, and the conditions are ANDed. A whitespace-only
        // string counts as not given. Bounds are inclusive: min 5 with no max keeps every code
        // from 5 up. filterText is a substring match on Code or Name, and districtId must match
        // exactly.
        return query
            .WhereIf(!string.IsNullOrWhiteSpace(filterText), e => e.Code.Contains(filterText) || e.Name.Contains(filterText))
            .WhereIf(numericCodeMin.HasValue, e => e.NumericCode >= numericCodeMin)
            .WhereIf(numericCodeMax.HasValue, e => e.NumericCode <= numericCodeMax)
            .WhereIf(!string.IsNullOrWhiteSpace(code), e => e.Code.Contains(code))
            .WhereIf(!string.IsNullOrWhiteSpace(name), e => e.Name.Contains(name))
            .WhereIf(districtId.HasValue, e => e.DistrictId == districtId);
    }
}

/*
 * Reads districts, either alone or paired with their subdivision. Every list and count method
 * first narrows the district set through ApplyFilter. The navigation variants then pass the result
 * through JoinSubdivisions, so filters act on district columns while ordering and paging act on
 * the joined pairs. Count and list calls given the same filters see the same rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixtetor.Galralin.CountryData.EntityFrameworkCore;
using Ixtetor.Galralin.CountryData.Subdivisions;
using Ixtetor.Galralin.Domain.Entities;
using Ixtetor.Galralin.Domain.Repositories.EntityFrameworkCore;
using Ixtetor.Galralin.Uow;
using Microsoft.EntityFrameworkCore;

namespace Ixtetor.Galralin.CountryData.Districts;

public class EfCoreDistrictRepository : EfCoreRepository<CountryDataDbContext, District, Guid>, IDistrictRepository
{
    public EfCoreDistrictRepository(IUnitOfWorkManager unitOfWorkManager)
        : base(unitOfWorkManager)
    {
    }

    /// <summary>
    /// Filters to the one id before joining, so the join involves a single district. Returns null
    /// when no district has that id, and also when its subdivision row is missing, because the join
    /// is inner.
    /// </summary>
    public virtual async Task<DistrictWithNavigationProperties> GetWithNavigationPropertiesAsync(
        Guid id,
        CancellationToken cancellationToken = default)
    {
        return await JoinSubdivisions(GetDbSet().Where(e => e.Id == id))
            .FirstOrDefaultAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Sorting is written against the pair's properties, as the default "District.NumericCode"
    /// shows; for example, "Subdivision.Name desc" orders by the parent's name. The defaults return
    /// every matching pair.
    /// </summary>
    public virtual async Task<List<DistrictWithNavigationProperties>> GetListWithNavigationPropertiesAsync(
        string filterText = null,
        uint? numericCodeMin = null,
        uint? numericCodeMax = null,
        string code = null,
        string name = null,
        Guid? subdivisionId = null,
        string sorting = null,
        int maxResultCount = int.MaxValue,
        int skipCount = 0,
        CancellationToken cancellationToken = default)
    {
        var query = JoinSubdivisions(ApplyFilter(GetDbSet(), filterText, numericCodeMin, numericCodeMax, code, name, subdivisionId));
        return await query.PageBy(sorting, "District.NumericCode", maxResultCount, skipCount)
            .ToListAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Same filters and paging on districts alone. Here sorting names District properties directly,
    /// such as "Name".
    /// </summary>
    public virtual async Task<List<District>> GetListAsync(
        string filterText = null,
        uint? numericCodeMin = null,
        uint? numericCodeMax = null,
        string code = null,
        string name = null,
        Guid? subdivisionId = null,
        string sorting = null,
        int maxResultCount = int.MaxValue,
        int skipCount = 0,
        CancellationToken cancellationToken = default)
    {
        var query = ApplyFilter(GetDbSet(), filterText, numericCodeMin, numericCodeMax, code, name, subdivisionId);
        return await query.PageBy(sorting, "NumericCode", maxResultCount, skipCount)
            .ToListAsync(cancellationToken).ConfigureAwait(false);
    }

    public virtual async Task<long> GetCountAsync(
        string filterText = null,
        uint? numericCodeMin = null,
        uint? numericCodeMax = null,
        string code = null,
        string name = null,
        Guid? subdivisionId = null,
        CancellationToken cancellationToken = default)
    {
        var query = ApplyFilter(GetDbSet(), filterText, numericCodeMin, numericCodeMax, code, name, subdivisionId);
        return await query.LongCountAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Exact match on Code, unlike the substring filter. Throws EntityNotFoundException with the
    /// code when none matches. When several districts share a code, whichever the database yields
    /// first is returned.
    /// </summary>
    public virtual async Task<District> GetAsync(string code)
    {
        return await GetDbSet().FirstOrDefaultAsync(e => e.Code == code).ConfigureAwait(false)
            ?? throw new EntityNotFoundException(typeof(District), code);
    }

    /// <summary>
    /// Pairs each district with its subdivision.
    /// </summary>
    protected virtual IQueryable<DistrictWithNavigationProperties> JoinSubdivisions(IQueryable<District> districts)
    {
        // Inner join on SubdivisionId, so a district whose subdivision is not found is left out.
        // The mapping makes that key required, so normally every district has a partner. The
        // result stays an IQueryable and is sent as one SQL statement when enumerated.
        return from district in districts
               join subdivision in GetDbContext().Subdivisions on district.SubdivisionId equals subdivision.Id
               select new DistrictWithNavigationProperties { District = district, Subdivision = subdivision };
    }

    protected virtual IQueryable<District> ApplyFilter(
        IQueryable<District> query,
        string filterText,
        uint? numericCodeMin,
        uint? numericCodeMax,
        string code,
        string name,
        Guid? subdivisionId)
    {
        // Conditions are added only for given arguments and are ANDed; blank or null strings and
        // null bounds or ids are ignored. Bounds are inclusive, so min 10 and max 10 keep only
        // code 10. filterText matches a substring of Code or Name.
        return query
            .WhereIf(!string.IsNullOrWhiteSpace(filterText), e => e.Code.Contains(filterText) || e.Name.Contains(filterText))
            .WhereIf(numericCodeMin.HasValue, e => e.NumericCode >= numericCodeMin)
            .WhereIf(numericCodeMax.HasValue, e => e.NumericCode <= numericCodeMax)
            .WhereIf(!string.IsNullOrWhiteSpace(code), e => e.Code.Contains(code))
            .WhereIf(!string.IsNullOrWhiteSpace(name), e => e.Name.Contains(name))
            .WhereIf(subdivisionId.HasValue, e => e.SubdivisionId == subdivisionId);
    }
}

/*
 * Reads subdivisions, either alone or paired with their country. The list and count methods all
 * start from ApplyFilter, and the navigation variants then join countries onto the filtered rows.
 * Filtering therefore uses subdivision columns only, while sorting and paging in those variants
 * use the pair. Counts use the same filter without paging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixtetor.Galralin.CountryData.EntityFrameworkCore;
using Ixtetor.Galralin.Domain.Entities;
using Ixtetor.Galralin.Domain.Repositories.EntityFrameworkCore;
using Ixtetor.Galralin.Uow;
using Microsoft.EntityFrameworkCore;

namespace Ixtetor.Galralin.CountryData.Subdivisions;

public class EfCoreSubdivisionRepository : EfCoreRepository<CountryDataDbContext, Subdivision, Guid>, ISubdivisionRepository
{
    public EfCoreSubdivisionRepository(IUnitOfWorkManager unitOfWorkManager)
        : base(unitOfWorkManager)
    {
    }

    public virtual async Task<SubdivisionWithNavigationProperties> GetWithNavigationPropertiesAsync(
        Guid id,
        CancellationToken cancellationToken = default)
    {
        // Filters by id, then joins. Null comes back when the id is unknown or the country row is
        // missing, since the join is inner.
        return await JoinCountries(GetDbSet().Where(e => e.Id == id))
            .FirstOrDefaultAsync(cancellationToken).ConfigureAwait(false);
    }

    public virtual async Task<List<SubdivisionWithNavigationProperties>> GetListWithNavigationPropertiesAsync(
        string filterText = null,
        uint? numericCodeMin = null,
        uint? numericCodeMax = null,
        string code = null,
        string name = null,
        Guid? countryId = null,
        string sorting = null,
        int maxResultCount = int.MaxValue,
        int skipCount = 0,
        CancellationToken cancellationToken = default)
    {
        var query = JoinCountries(ApplyFilter(GetDbSet(), filterText, numericCodeMin, numericCodeMax, code, name, countryId));
        // Sorting must name pair properties with their prefix, for example "Country.Name" or
        // "Subdivision.Code desc". The default orders by the subdivision's NumericCode.
        return await query.PageBy(sorting, "Subdivision.NumericCode", maxResultCount, skipCount)
            .ToListAsync(cancellationToken).ConfigureAwait(false);
    }

    public virtual async Task<List<Subdivision>> GetListAsync(
        string filterText = null,
        uint? numericCodeMin = null,
        uint? numericCodeMax = null,
        string code = null,
        string name = null,
        Guid? countryId = null,
        string sorting = null,
        int maxResultCount = int.MaxValue,
        int skipCount = 0,
        CancellationToken cancellationToken = default)
    {
        var query = ApplyFilter(GetDbSet(), filterText, numericCodeMin, numericCodeMax, code, name, countryId);
        // Sorting names Subdivision properties without a prefix, and defaults to NumericCode
        // ascending.
        return await query.PageBy(sorting, "NumericCode", maxResultCount, skipCount)
            .ToListAsync(cancellationToken).ConfigureAwait(false);
    }

    public virtual async Task<long> GetCountAsync(
        string filterText = null,
        uint? numericCodeMin = null,
        uint? numericCodeMax = null,
        string code = null,
        string name = null,
        Guid? countryId = null,
        CancellationToken cancellationToken = default)
    {
        var query = ApplyFilter(GetDbSet(), filterText, numericCodeMin, numericCodeMax, code, name, countryId);
        return await query.LongCountAsync(cancellationToken).ConfigureAwait(false);
    }

    public virtual async Task<Subdivision> GetAsync(string code)
    {
        // Exact match on Code, unlike the list filter. Throws EntityNotFoundException with the
        // code when none matches; with duplicate codes, the first row the database yields wins.
        return await GetDbSet().FirstOrDefaultAsync(e => e.Code == code).ConfigureAwait(false)
            ?? throw new EntityNotFoundException(typeof(Subdivision), code);
    }

    /// <summary>
    /// Pairs each subdivision with its country.
    /// </summary>
    protected virtual IQueryable<SubdivisionWithNavigationProperties> JoinCountries(IQueryable<Subdivision> subdivisions)
    {
        // Inner join on CountryId, so subdivisions whose country is not found are left out. The
        // required foreign key makes that unusual. The pair query is translated and run as one
        // statement.
        return from subdivision in subdivisions
               join country in GetDbContext().Countries on subdivision.CountryId equals country.Id
               select new SubdivisionWithNavigationProperties { Subdivision = subdivision, Country = country };
    }

    protected virtual IQueryable<Subdivision> ApplyFilter(
        IQueryable<Subdivision> query,
        string filterText,
        uint? numericCodeMin,
        uint? numericCodeMax,
        string code,
        string name,
        Guid? countryId)
    {
        // Each condition is added only for a given argument, and the conditions are ANDed. Null or
        // blank strings and null bounds or ids are skipped. Bounds are inclusive, so min 3 and max
        // 1 match nothing. filterText matches a substring of Code or Name.
        return query
            .WhereIf(!string.IsNullOrWhiteSpace(filterText), e => e.Code.Contains(filterText) || e.Name.Contains(filterText))
            .WhereIf(numericCodeMin.HasValue, e => e.NumericCode >= numericCodeMin)
            .WhereIf(numericCodeMax.HasValue, e => e.NumericCode <= numericCodeMax)
            .WhereIf(!string.IsNullOrWhiteSpace(code), e => e.Code.Contains(code))
            .WhereIf(!string.IsNullOrWhiteSpace(name), e => e.Name.Contains(name))
            .WhereIf(countryId.HasValue, e => e.CountryId == countryId);
    }
}

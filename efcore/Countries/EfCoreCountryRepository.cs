/*
 * Reads countries for the repository interface, starting every query from the base repository's
 * set. The list and count methods share ApplyFilter, so a count taken with the same filter
 * arguments equals the total number of rows across all pages of the list. The list then orders and
 * pages the filtered rows through PageBy. GetAsync looks up a single country by exact code and
 * does not use the filter.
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

namespace Ixtetor.Galralin.CountryData.Countries;

public class EfCoreCountryRepository : EfCoreRepository<CountryDataDbContext, Country, Guid>, ICountryRepository
{
    public EfCoreCountryRepository(IUnitOfWorkManager unitOfWorkManager)
        : base(unitOfWorkManager)
    {
    }

    /// <summary>
    /// Sorting is a dynamic ordering over Country's own properties, such as "Name desc". When it is
    /// null or blank, rows are ordered by NumericCode ascending. With the defaults nothing is
    /// skipped and int.MaxValue rows are taken, so a call with no arguments returns every country.
    /// For example, skipCount 20 with maxResultCount 10 gives the 21st to 30th rows of that order.
    /// </summary>
    public virtual async Task<List<Country>> GetListAsync(
        string filterText = null,
        ushort? numericCodeMin = null,
        ushort? numericCodeMax = null,
        string code = null,
        string name = null,
        string iso2Code = null,
        string fipsCode = null,
        string currencyCode = null,
        string phoneCode = null,
        string sorting = null,
        int maxResultCount = int.MaxValue,
        int skipCount = 0,
        CancellationToken cancellationToken = default)
    {
        var query = ApplyFilter(GetDbSet(), filterText, numericCodeMin, numericCodeMax, code, name, iso2Code, fipsCode, currencyCode, phoneCode);
        return await query.PageBy(sorting, "NumericCode", maxResultCount, skipCount)
            .ToListAsync(cancellationToken).ConfigureAwait(false);
    }

    public virtual async Task<long> GetCountAsync(
        string filterText = null,
        ushort? numericCodeMin = null,
        ushort? numericCodeMax = null,
        string code = null,
        string name = null,
        string iso2Code = null,
        string fipsCode = null,
        string currencyCode = null,
        string phoneCode = null,
        CancellationToken cancellationToken = default)
    {
        var query = ApplyFilter(GetDbSet(), filterText, numericCodeMin, numericCodeMax, code, name, iso2Code, fipsCode, currencyCode, phoneCode);
        return await query.LongCountAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Matches Code exactly, unlike the substring filter of the list methods. Throws
    /// EntityNotFoundException naming the code when no row matches. When several rows share the
    /// code, the query sets no order, so the row returned is whichever the database yields first.
    /// </summary>
    public virtual async Task<Country> GetAsync(string code)
    {
        return await GetDbSet().FirstOrDefaultAsync(e => e.Code == code).ConfigureAwait(false)
            ?? throw new EntityNotFoundException(typeof(Country), code);
    }

    protected virtual IQueryable<Country> ApplyFilter(
        IQueryable<Country> query,
        string filterText,
        ushort? numericCodeMin,
        ushort? numericCodeMax,
        string code,
        string name,
        string iso2Code,
        string fipsCode,
        string currencyCode,
        string phoneCode)
    {
        // Each WhereIf adds its condition only when its argument is given. A null or
        // whitespace-only string, or a null bound, leaves the query unchanged, and the added
        // conditions are ANDed. Bounds are inclusive: min 100 and max 199 keep codes 100 through
        // 199, and a min above the max keeps nothing. filterText matches a substring of any of the
        // six text columns.
        return query
            .WhereIf(!string.IsNullOrWhiteSpace(filterText), e => e.Code.Contains(filterText) || e.Name.Contains(filterText) || e.Iso2Code.Contains(filterText) || e.FipsCode.Contains(filterText) || e.CurrencyCode.Contains(filterText) || e.PhoneCode.Contains(filterText))
            .WhereIf(numericCodeMin.HasValue, e => e.NumericCode >= numericCodeMin)
            .WhereIf(numericCodeMax.HasValue, e => e.NumericCode <= numericCodeMax)
            .WhereIf(!string.IsNullOrWhiteSpace(code), e => e.Code.Contains(code))
            .WhereIf(!string.IsNullOrWhiteSpace(name), e => e.Name.Contains(name))
            .WhereIf(!string.IsNullOrWhiteSpace(iso2Code), e => e.Iso2Code.Contains(iso2Code))
            .WhereIf(!string.IsNullOrWhiteSpace(fipsCode), e => e.FipsCode.Contains(fipsCode))
            .WhereIf(!string.IsNullOrWhiteSpace(currencyCode), e => e.CurrencyCode.Contains(currencyCode))
            .WhereIf(!string.IsNullOrWhiteSpace(phoneCode), e => e.PhoneCode.Contains(phoneCode));
    }
}

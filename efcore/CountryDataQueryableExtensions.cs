using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;

namespace Ixtetor.Galralin.CountryData.EntityFrameworkCore;

public static class CountryDataQueryableExtensions
{
    public static IQueryable<T> WhereIf<T>(this IQueryable<T> query, bool condition, Expression<Func<T, bool>> predicate)
    {
        return condition ? query.Where(predicate) : query;
    }

    /// <summary>
    /// Orders by a dynamic ordering such as "Name desc", or by the default one where none is given,
    /// then skips and takes a page.
    /// </summary>
    public static IQueryable<T> PageBy<T>(this IQueryable<T> query, string sorting, string defaultSorting, int maxResultCount, int skipCount)
    {
        return query.OrderBy(string.IsNullOrWhiteSpace(sorting) ? defaultSorting : sorting)
            .Skip(skipCount)
            .Take(maxResultCount);
    }
}

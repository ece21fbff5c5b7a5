/*
 * Query contract for subdivisions, extending the generic repository with filtered listing,
 * counting and lookup by code. Both list methods and the count method accept the same filters:
 * free text, a minimum and maximum numeric code as uint, code, name and the owning country id.
 * Matching arguments yield a page and its total. Sorting and paging apply only to the list
 * methods.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixtetor.Galralin.Domain.Repositories;

namespace Ixtetor.Galralin.CountryData.Subdivisions;

public interface ISubdivisionRepository : IRepository<Subdivision, System.Guid>
{
    /// <summary>
    /// Loads one subdivision by id along with its related entities.
    /// </summary>
    Task<SubdivisionWithNavigationProperties> GetWithNavigationPropertiesAsync(
        System.Guid id,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// maxResultCount defaults to int.MaxValue and skipCount to 0.
    /// </summary>
    Task<List<SubdivisionWithNavigationProperties>> GetListWithNavigationPropertiesAsync(
        string filterText = null,
        uint? numericCodeMin = null,
        uint? numericCodeMax = null,
        string code = null,
        string name = null,
        System.Guid? countryId = null,
        string sorting = null,
        int maxResultCount = int.MaxValue,
        int skipCount = 0,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Shares the filters and paging of the method above but returns bare Subdivision entities.
    /// </summary>
    Task<List<Subdivision>> GetListAsync(
        string filterText = null,
        uint? numericCodeMin = null,
        uint? numericCodeMax = null,
        string code = null,
        string name = null,
        System.Guid? countryId = null,
        string sorting = null,
        int maxResultCount = int.MaxValue,
        int skipCount = 0,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Has no sorting or paging; call it with the list's filter values to count the full result
    /// set.
    /// </summary>
    Task<long> GetCountAsync(
        string filterText = null,
        uint? numericCodeMin = null,
        uint? numericCodeMax = null,
        string code = null,
        string name = null,
        System.Guid? countryId = null,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Get by Code from a database.
    /// </summary>
    /// <param name="code"></param>
    /// <returns>Entity object.</returns>
    Task<Subdivision> GetAsync(string code);
}

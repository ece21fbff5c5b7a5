/*
 * Query contract for districts, extending the generic repository with filtered listing, counting
 * and lookup by code. Both list methods and the count method take the same filters: free text, a
 * minimum and maximum numeric code, code, name and the parent subdivision id. A page and its total
 * can therefore be requested with matching arguments. Numeric code bounds here are uint, wider
 * than the ushort used for countries.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixtetor.Galralin.Domain.Repositories;

namespace Ixtetor.Galralin.CountryData.Districts;

public interface IDistrictRepository : IRepository<District, System.Guid>
{
    /// <summary>
    /// Fetches one district by id, wrapped with its related entities.
    /// </summary>
    Task<DistrictWithNavigationProperties> GetWithNavigationPropertiesAsync(
        System.Guid id,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// The list methods add sorting and paging; maxResultCount defaults to int.MaxValue and
    /// skipCount to 0.
    /// </summary>
    Task<List<DistrictWithNavigationProperties>> GetListWithNavigationPropertiesAsync(
        string filterText = null,
        uint? numericCodeMin = null,
        uint? numericCodeMax = null,
        string code = null,
        string name = null,
        System.Guid? subdivisionId = null,
        string sorting = null,
        int maxResultCount = int.MaxValue,
        int skipCount = 0,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes the same filters as the method above but returns bare District entities without
    /// related data.
    /// </summary>
    Task<List<District>> GetListAsync(
        string filterText = null,
        uint? numericCodeMin = null,
        uint? numericCodeMax = null,
        string code = null,
        string name = null,
        System.Guid? subdivisionId = null,
        string sorting = null,
        int maxResultCount = int.MaxValue,
        int skipCount = 0,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Has no sorting or paging parameters; pass the same filter values as the list call to get the
    /// total behind a paged result.
    /// </summary>
    Task<long> GetCountAsync(
        string filterText = null,
        uint? numericCodeMin = null,
        uint? numericCodeMax = null,
        string code = null,
        string name = null,
        System.Guid? subdivisionId = null,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Get by Code from a database.
    /// </summary>
    /// <param name="code"></param>
    /// <returns></returns>
    Task<District> GetAsync(string code);
}

/*
 * Query contract for subdistricts, extending the generic repository with filtered listing,
 * counting and lookup by code. Both list methods and the count method share one set of filters:
 * free text, a minimum and maximum numeric code as uint, code, name and the parent district id. A
 * listed page and its count can therefore be built from identical filter arguments. Only the list
 * methods take sorting and paging.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixtetor.Galralin.Domain.Repositories;
using Ixtetor.Galralin.CountryData.Districts;

namespace Ixtetor.Galralin.CountryData.Subdistricts;

public interface ISubdistrictRepository : IRepository<Subdistrict, System.Guid>
{
    /// <summary>
    /// Returns a single subdistrict by id together with its related entities.
    /// </summary>
    Task<SubdistrictWithNavigationProperties> GetWithNavigationPropertiesAsync(
        System.Guid id,
        CancellationToken cancellationToken = default
    );

    /// <summary>
    /// Paging defaults are skipCount 0 and maxResultCount int.MaxValue.
    /// </summary>
    Task<List<SubdistrictWithNavigationProperties>> GetListWithNavigationPropertiesAsync(
        string filterText = null,
        uint? numericCodeMin = null,
        uint? numericCodeMax = null,
        string code = null,
        string name = null,
        System.Guid? districtId = null,
        string sorting = null,
        int maxResultCount = int.MaxValue,
        int skipCount = 0,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Same filters and paging as above, returning plain Subdistrict entities.
    /// </summary>
    Task<List<Subdistrict>> GetListAsync(
        string filterText = null,
        uint? numericCodeMin = null,
        uint? numericCodeMax = null,
        string code = null,
        string name = null,
        System.Guid? districtId = null,
        string sorting = null,
        int maxResultCount = int.MaxValue,
        int skipCount = 0,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// No sorting or paging; give it the filter values used for the list to obtain the matching
    /// total.
    /// </summary>
    Task<long> GetCountAsync(
        string filterText = null,
        uint? numericCodeMin = null,
        uint? numericCodeMax = null,
        string code = null,
        string name = null,
        System.Guid? districtId = null,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Get by Code from a database.
    /// </summary>
    /// <param name="code"></param>
    /// <returns></returns>
    Task<Subdistrict> GetAsync(string code);
}

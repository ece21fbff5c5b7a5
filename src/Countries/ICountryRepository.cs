using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixtetor.Galralin.Domain.Repositories;

namespace Ixtetor.Galralin.CountryData.Countries;

/// <summary>
/// Repository interface for common <see cref="Country"/>.
/// </summary>
public interface ICountryRepository : IRepository<Country, System.Guid>
{
	/// <summary>
	/// Get all Countries.
	/// </summary>
	/// <param name="filterText"></param>
	/// <param name="code"></param>
	/// <param name="name"></param>
	/// <param name="sorting"></param>
	/// <param name="maxResultCount"></param>
	/// <param name="skipCount"></param>
	/// <param name="cancellationToken"></param>
	/// <returns>List of common Countries.</returns>
	Task<List<Country>> GetListAsync(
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
		CancellationToken cancellationToken = default);

	/// <summary>
	/// Count all Countries.
	/// </summary>
	/// <param name="filterText"></param>
	/// <param name="code"></param>
	/// <param name="name"></param>
	/// <param name="cancellationToken"></param>
	/// <returns>Count of common Countries.</returns>
	Task<long> GetCountAsync(
		string filterText = null,
		ushort? numericCodeMin = null,
		ushort? numericCodeMax = null,
		string code = null,
		string name = null,
		string iso2Code = null,
		string fipsCode = null,
		string currencyCode = null,
		string phoneCode = null,
		CancellationToken cancellationToken = default);

	/// <summary>
	/// Get by Code from a database.
	/// </summary>
	/// <param name="code"></param>
	/// <returns>Entity object.</returns>
	Task<Country> GetAsync(string code);
}

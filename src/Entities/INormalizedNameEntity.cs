/*
 * Adds a settable normalized name to the INameCodeObject contract.
 */
using Ixtetor.Galralin.Caching;

namespace Ixtetor.Galralin.CountryData.Entities;

public interface INormalizedNameEntity : INameCodeObject
{
	string NormalizedName { get; set; }
}

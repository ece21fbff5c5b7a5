/*
 * Concrete form of the district-with-subdivision pair; it adds no members.
 */
using Ixtetor.Galralin.CountryData.Subdivisions;
using Ixtetor.Galralin.CountryData.Districts;

namespace Ixtetor.Galralin.CountryData.Districts;

public class DistrictWithNavigationProperties : DistrictWithNavigationPropertiesBase
{
}

/*
 * Concrete form of the subdistrict-with-district pair; it adds no members.
 */
using Ixtetor.Galralin.CountryData.Districts;
using Ixtetor.Galralin.CountryData.Subdistricts;

namespace Ixtetor.Galralin.CountryData.Subdistricts;

public class SubdistrictWithNavigationProperties : SubdistrictWithNavigationPropertiesBase
{
}

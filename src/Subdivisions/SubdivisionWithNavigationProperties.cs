/*
 * Concrete form of the subdivision-with-country pair; it adds no members.
 */
using Ixtetor.Galralin.CountryData.Countries;
using Ixtetor.Galralin.CountryData.Subdivisions;

namespace Ixtetor.Galralin.CountryData.Subdivisions;

public class SubdivisionWithNavigationProperties : SubdivisionWithNavigationPropertiesBase
{
}

/*
 * Contract that maps a country name to its normalized string form.
 */
namespace Ixtetor.Galralin.CountryData.Normalizers;

public interface ICountryNameNormalizer
{
    string NormalizeName(string name);
}

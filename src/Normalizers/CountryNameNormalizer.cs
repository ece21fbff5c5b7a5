/*
 * Normalizes names with the NormalizeArabic extension and marks the class as a transient
 * dependency. A null name is returned as null without reaching the extension.
 */
using Ixtetor.Galralin.DependencyInjection;

namespace Ixtetor.Galralin.CountryData.Normalizers;

public class CountryNameNormalizer : ICountryNameNormalizer, ITransientDependency
{
    public string NormalizeName(string name)
    {
        if (name == null)
        {
            return null;
        }

        return name.NormalizeArabic();
    }
}

/*
 * Gives derived domain services a NormalizeName helper that forwards to the country name
 * normalizer. The normalizer is fetched from the lazy service provider when used, not injected
 * through the constructor.
 */
using Ixtetor.Galralin.CountryData.Normalizers;
using Ixtetor.Galralin.Domain.Services;

namespace Ixtetor.Galralin.CountryData;

/* Inherit your domain services from this class. */
public abstract class GalralinCountryDataDomainService : DomainService
{
    protected ICountryNameNormalizer CountryNameNormalizer => LazyServiceProvider.LazyGetRequiredService<ICountryNameNormalizer>();

    protected string NormalizeName(string name)
    {
        return CountryNameNormalizer.NormalizeName(name);
    }

}

using Ixtetor.Galralin.CountryData.Normalizers;
using Ixtetor.Galralin.Modularity;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Ixtetor.Galralin.CountryData.Tests;

public class ModuleTests
{
    [Fact]
    public void Domain_module_hands_out_a_normalizer_that_folds_Arabic_names()
    {
        // Disposing the application at the end of the test releases its service provider.
        using var application = GalralinApplication.Create<GalralinCountryDataDomainModule>();
        var normalizer = application.ServiceProvider.GetRequiredService<ICountryNameNormalizer>();

        // Hamza alef, shadda and kasra under it, teh marbuta and tatweel.
        Assert.Equal("\u0627\u0628", normalizer.NormalizeName("\u0625\u0628\u0651\u0650"));
        Assert.Equal("\u0627\u0644\u062D\u062F\u064A\u062F\u0647", normalizer.NormalizeName("\u0627\u0644\u062D\u064F\u062F\u064E\u064A\u0640\u062F\u0629"));
        // Madda alef and alef maksura.
        Assert.Equal("\u0627\u0644\u064A", normalizer.NormalizeName("\u0622\u0644\u0649"));
        // Latin text, apostrophe and hyphen included, comes back unchanged.
        Assert.Equal("Sana'a Al-qdimah", normalizer.NormalizeName("Sana'a Al-qdimah"));
        // Null input yields null rather than an exception.
        Assert.Null(normalizer.NormalizeName(null));
    }
}

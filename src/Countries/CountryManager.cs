/*
 * Concrete manager that adds nothing, only passing the country repository to the base class.
 */
using Ixtetor.Galralin.CountryData.Normalizers;

namespace Ixtetor.Galralin.CountryData.Countries;

public class CountryManager : CountryManagerBase
{
    public CountryManager(ICountryRepository countryRepository)
        : base(countryRepository)
    {
    }
}

/*
 * Concrete district manager. It passes the injected repository to the base constructor and adds no
 * behaviour.
 */
using Ixtetor.Galralin;
using Ixtetor.Galralin.Caching;
using Ixtetor.Galralin.Domain.Repositories;
using Ixtetor.Galralin.Domain.Services;
using Ixtetor.Galralin.CountryData.Districts;

namespace Ixtetor.Galralin.CountryData.Districts;

public class DistrictManager : DistrictManagerBase
{
    public DistrictManager(IDistrictRepository districtRepository)
    : base(districtRepository)
    {

    }

}

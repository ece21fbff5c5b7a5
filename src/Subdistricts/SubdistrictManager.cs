/*
 * Concrete subdistrict manager. It passes the injected repository to the base constructor and adds
 * no behaviour.
 */
using Ixtetor.Galralin;
using Ixtetor.Galralin.Caching;
using Ixtetor.Galralin.Domain.Repositories;
using Ixtetor.Galralin.Domain.Services;
using Ixtetor.Galralin.CountryData.Subdistricts;

namespace Ixtetor.Galralin.CountryData.Subdistricts;

public class SubdistrictManager : SubdistrictManagerBase
{
    public SubdistrictManager(ISubdistrictRepository subdistrictRepository)
    : base(subdistrictRepository)
    {

    }

}

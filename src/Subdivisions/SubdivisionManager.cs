/*
 * Concrete subdivision manager. It passes the injected repository to the base constructor and adds
 * no behaviour.
 */
using Ixtetor.Galralin;
using Ixtetor.Galralin.Caching;
using Ixtetor.Galralin.Domain.Repositories;
using Ixtetor.Galralin.Domain.Services;
using Ixtetor.Galralin.CountryData.Subdivisions;

namespace Ixtetor.Galralin.CountryData.Subdivisions;

public class SubdivisionManager : SubdivisionManagerBase
{
    public SubdivisionManager(ISubdivisionRepository subdivisionRepository)
    : base(subdivisionRepository)
    {

    }

}

/*
 * Plain holder that pairs a district with its parent subdivision. It has no logic, and either
 * property stays null until it is set.
 */
using Ixtetor.Galralin.Domain.Entities;
using System.ComponentModel.DataAnnotations.Schema;

using Ixtetor.Galralin;
using Ixtetor.Galralin.CountryData.Subdivisions;
using Ixtetor.Galralin.CountryData.Districts;

namespace Ixtetor.Galralin.CountryData.Districts;

public abstract class DistrictWithNavigationPropertiesBase
{
    
    public District District { get; set; }
    public Subdivision Subdivision { get; set; }
    
}

/*
 * Plain holder that pairs a subdivision with its parent country. It has no logic, and either
 * property stays null until it is set.
 */
using Ixtetor.Galralin.Domain.Entities;
using System.ComponentModel.DataAnnotations.Schema;

using Ixtetor.Galralin;
using Ixtetor.Galralin.CountryData.Countries;
using Ixtetor.Galralin.CountryData.Subdivisions;

namespace Ixtetor.Galralin.CountryData.Subdivisions;

public abstract class SubdivisionWithNavigationPropertiesBase
{
    
    public Subdivision Subdivision { get; set; }
    public Country Country { get; set; }
    
}

/*
 * Plain holder that pairs a subdistrict with its parent district. It has no logic, and either
 * property stays null until it is set.
 */
using Ixtetor.Galralin.Domain.Entities;
using System.ComponentModel.DataAnnotations.Schema;

using Ixtetor.Galralin;
using Ixtetor.Galralin.CountryData.Districts;
using Ixtetor.Galralin.CountryData.Subdistricts;

namespace Ixtetor.Galralin.CountryData.Subdistricts;

public abstract class SubdistrictWithNavigationPropertiesBase
{
    
    public Subdistrict Subdistrict { get; set; }
    public District District { get; set; }
    
}

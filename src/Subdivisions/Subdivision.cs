/*
 * Adds a normalized name to the subdivision record kept by SubdivisionBase. The six-argument
 * constructor chains to the five-argument one, so code and name are checked before the normalized
 * name is checked and stored.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

using Ixtetor.Galralin;
using Ixtetor.Galralin.CountryData.Entities;

namespace Ixtetor.Galralin.CountryData.Subdivisions;

public class Subdivision : SubdivisionBase, INormalizedNameEntity, INameCodeObject
{
    protected Subdivision()
    {

    }

    /// <summary>
    /// Leaves NormalizedName null. SubdivisionManagerBase.CreateAsync builds subdivisions through
    /// this overload.
    /// </summary>
    public Subdivision(Guid id, Guid countryId, uint numericCode, string code, string name) : base(id, countryId, numericCode, code, name)
    {
    }

    public virtual string NormalizedName { get; set; }
    
	public Subdivision(Guid id, Guid countryId, uint numericCode, string code, string name, string normalizedName) : this(id, countryId, numericCode, code, name)
    {		
        // These checks run only after the chained base checks have passed. A one-character value
        // or one longer than 64 characters is rejected.
        Check.NotNull(normalizedName, nameof(normalizedName));
        Check.Length(normalizedName, nameof(normalizedName), 64, 2);
        NormalizedName = normalizedName;
    }
}

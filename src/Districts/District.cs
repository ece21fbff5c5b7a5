/*
 * Adds a normalized name to the district record kept by DistrictBase. The six-argument constructor
 * chains to the five-argument one, so code and name are checked before the normalized name is
 * checked and stored.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

using Ixtetor.Galralin;
using Ixtetor.Galralin.CountryData.Entities;

namespace Ixtetor.Galralin.CountryData.Districts;

public class District : DistrictBase, INormalizedNameEntity, INameCodeObject
{
    protected District()
    {

    }

    /// <summary>
    /// Leaves NormalizedName null. DistrictManagerBase.CreateAsync builds districts through this
    /// overload.
    /// </summary>
    public District(Guid id, Guid subdivisionId, uint numericCode, string code, string name) : base(id, subdivisionId, numericCode, code, name)
    {
    }

    public virtual string NormalizedName { get; set; }
    
	public District(Guid id, Guid subdivisionId, uint numericCode, string code, string name, string normalizedName) : this(id, subdivisionId, numericCode, code, name)
    {		
        // These checks run only after the chained base checks have passed. A one-character value
        // or one longer than 64 characters is rejected.
        Check.NotNull(normalizedName, nameof(normalizedName));
        Check.Length(normalizedName, nameof(normalizedName), 64, 2);
        NormalizedName = normalizedName;
    }
}

/*
 * Country entity that adds a normalized name to the fields the base class validates. The overload
 * taking normalizedName first runs the plain constructor, so the base checks happen before the
 * normalized name is checked and assigned.
 */
using System;
using Ixtetor.Galralin.CountryData.Entities;

namespace Ixtetor.Galralin.CountryData.Countries;

public class Country : CountryBase, INormalizedNameEntity
{
    protected Country()
    {

    }

    /// <summary>
    /// This overload leaves NormalizedName null.
    /// </summary>
    public Country(Guid id, ushort numericCode, string code, string name, string iso2Code, string fipsCode = null, string currencyCode = null, string phoneCode = null)
        : base(id, numericCode, code, name, iso2Code, fipsCode, currencyCode, phoneCode)
    {
    }

    public virtual string NormalizedName { get; set; }

    public Country(Guid id, ushort numericCode, string code, string name, string normalizedName, string iso2Code, string fipsCode = null, string currencyCode = null, string phoneCode = null)
        : this(id, numericCode, code, name, iso2Code, fipsCode, currencyCode, phoneCode)
    {
        // Same rule as name: non-null and 2 to 64 characters long.
        Check.NotNull(normalizedName, nameof(normalizedName));
        Check.Length(normalizedName, nameof(normalizedName), 64, 2);
        NormalizedName = normalizedName;
    }
}

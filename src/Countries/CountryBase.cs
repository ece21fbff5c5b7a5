/*
 * Abstract audited aggregate root holding a country's numeric code, codes, name and the optional
 * FIPS, currency and phone codes. The public constructor checks every string before assigning any
 * property. An instance built through it has a non-null code, name and ISO-2 code within their
 * length bounds. The setters are public and do no checking, so later assignments bypass these
 * rules.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Ixtetor.Galralin.Domain.Entities;
using Ixtetor.Galralin.Domain.Entities.Auditing;

namespace Ixtetor.Galralin.CountryData.Countries;

public abstract class CountryBase : FullAuditedAggregateRoot<Guid>
{
    /// <summary>
    /// A ushort, so values are limited to 0 through 65535.
    /// </summary>
    public virtual ushort NumericCode { get; set; }

    public virtual string Code { get; set; }

    public virtual string Name { get; set; }

    public virtual string Iso2Code { get; set; }

    public virtual string FipsCode { get; set; }

    public virtual string CurrencyCode { get; set; }

    public virtual string PhoneCode { get; set; }

    protected CountryBase()
    {
    }

    public CountryBase(Guid id, ushort numericCode, string code, string name, string iso2Code, string fipsCode = null, string currencyCode = null, string phoneCode = null)
    {
        Id = id;
        // Required strings must be non-null and within their bounds: code 2 to 5 characters, name
        // 2 to 64, iso2Code 1 to 5.
        Check.NotNull(code, nameof(code));
        Check.Length(code, nameof(code), 5, 2);
        Check.NotNull(name, nameof(name));
        Check.Length(name, nameof(name), 64, 2);
        Check.NotNull(iso2Code, nameof(iso2Code));
        Check.Length(iso2Code, nameof(iso2Code), 5, 1);
        // The optional codes get no null check and a minimum of 0, only a 5-character maximum.
        Check.Length(fipsCode, nameof(fipsCode), 5, 0);
        Check.Length(currencyCode, nameof(currencyCode), 5, 0);
        Check.Length(phoneCode, nameof(phoneCode), 5, 0);
        NumericCode = numericCode;
        Code = code;
        Name = name;
        Iso2Code = iso2Code;
        FipsCode = fipsCode;
        CurrencyCode = currencyCode;
        PhoneCode = phoneCode;
    }
}

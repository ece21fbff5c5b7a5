/*
 * Holds a subdivision's numeric code, code, name and parent country id on a fully audited
 * aggregate root keyed by Guid. Only the public constructor validates; setters and the protected
 * constructor do not.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

using Ixtetor.Galralin;
using Ixtetor.Galralin.Domain.Entities.Auditing;

namespace Ixtetor.Galralin.CountryData.Subdivisions;

public abstract class SubdivisionBase : FullAuditedAggregateRoot<Guid>
{
    public virtual uint NumericCode { get; set; }
    
    public virtual string Code { get; set; }
    
    public virtual string Name { get; set; }

    public Guid CountryId { get; set; }

    protected SubdivisionBase()
    {

    }

    public SubdivisionBase(Guid id, Guid countryId, uint numericCode, string code, string name)
    {

        // Id is set before the checks, and the other fields are set after them. A failing check
        // therefore throws before code, name or CountryId are written.
        Id = id;
        Check.NotNull(code, nameof(code));
        Check.Length(code, nameof(code), 32, 2);
        Check.NotNull(name, nameof(name));
        Check.Length(name, nameof(name), 64, 2);
        NumericCode = numericCode;
        Code = code;
        Name = name;
        CountryId = countryId;
    }
}

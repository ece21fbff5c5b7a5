// Stand-in for the Galralin framework: the domain module, the aggregate root base, the not-found
// exception and the domain service base.
using System;
using Ixtetor.Galralin.DependencyInjection;
using Ixtetor.Galralin.Guids;
using Ixtetor.Galralin.Modularity;

namespace Ixtetor.Galralin.Domain
{
    public class GalralinDddDomainModule : GalralinModule
    {
    }
}

namespace Ixtetor.Galralin.Domain.Entities
{
    public class EntityNotFoundException : Exception
    {
        public EntityNotFoundException(Type entityType, object id)
            : base($"There is no {entityType.Name} with the id or code {id}.")
        {
        }
    }
}

namespace Ixtetor.Galralin.Domain.Entities.Auditing
{
    public abstract class FullAuditedAggregateRoot<TKey>
    {
        public virtual TKey Id { get; protected set; }

        /// <summary>
        /// A fresh stamp on construction; the repository sets a new one on every update.
        /// </summary>
        public virtual string ConcurrencyStamp { get; set; } = Guid.NewGuid().ToString("N");
    }
}

namespace Ixtetor.Galralin.Domain.Services
{
    /// <summary>
    /// Domain services are transient; the container fills <see cref="LazyServiceProvider"/>.
    /// </summary>
    public abstract class DomainService : ITransientDependency
    {
        public LazyServiceProvider LazyServiceProvider { get; set; }

        protected IGuidGenerator GuidGenerator => LazyServiceProvider.LazyGetRequiredService<IGuidGenerator>();
    }
}

// Stand-in for the Galralin framework: the repository contract and its EF Core base, working on
// the DbContext of the current unit of work.
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Ixtetor.Galralin.Domain.Entities;
using Ixtetor.Galralin.Domain.Entities.Auditing;
using Ixtetor.Galralin.Uow;
using Microsoft.EntityFrameworkCore;

namespace Ixtetor.Galralin.Domain.Repositories
{
    public interface IRepository<TEntity, TKey>
    {
        Task<TEntity> InsertAsync(TEntity entity);

        Task<TEntity> UpdateAsync(TEntity entity);

        Task<TEntity> GetAsync(TKey id);

        Task<bool> AnyAsync(Expression<Func<TEntity, bool>> predicate);
    }
}

namespace Ixtetor.Galralin.Domain.Repositories.EntityFrameworkCore
{
    public abstract class EfCoreRepository<TDbContext, TEntity, TKey> : IRepository<TEntity, TKey>
        where TDbContext : DbContext
        where TEntity : FullAuditedAggregateRoot<TKey>
    {
        protected EfCoreRepository(IUnitOfWorkManager unitOfWorkManager)
        {
            UnitOfWorkManager = unitOfWorkManager;
        }

        protected IUnitOfWorkManager UnitOfWorkManager { get; }

        protected virtual TDbContext GetDbContext()
        {
            var unitOfWork = UnitOfWorkManager.Current
                ?? throw new InvalidOperationException("A repository is used only inside a unit of work.");
            return unitOfWork.GetDbContext<TDbContext>();
        }

        protected virtual DbSet<TEntity> GetDbSet()
        {
            return GetDbContext().Set<TEntity>();
        }

        /// <summary>
        /// The row is pending until the unit of work saves.
        /// </summary>
        public virtual async Task<TEntity> InsertAsync(TEntity entity)
        {
            await GetDbSet().AddAsync(entity).ConfigureAwait(false);
            return entity;
        }

        private static readonly ConditionalWeakTable<TEntity, string> RenewedStamps = new();

        /// <summary>
        /// The entity's stamp, the caller's, must still match the stored row when the unit of work
        /// saves; the row gets a new stamp. A stamp that an earlier update gave the entity is not
        /// stored yet, so with it the stamp to match stays the one before.
        /// </summary>
        public virtual Task<TEntity> UpdateAsync(TEntity entity)
        {
            var dbContext = GetDbContext();
            var entry = dbContext.Entry(entity);
            if (entry.State == EntityState.Detached)
            {
                entry = dbContext.Update(entity);
            }

            if (!RenewedStamps.TryGetValue(entity, out var renewedStamp) || renewedStamp != entity.ConcurrencyStamp)
            {
                entry.Property(e => e.ConcurrencyStamp).OriginalValue = entity.ConcurrencyStamp;
            }

            entity.ConcurrencyStamp = Guid.NewGuid().ToString("N");
            RenewedStamps.AddOrUpdate(entity, entity.ConcurrencyStamp);
            return Task.FromResult(entity);
        }

        public virtual async Task<TEntity> GetAsync(TKey id)
        {
            return await GetDbSet().FindAsync(id).ConfigureAwait(false)
                ?? throw new EntityNotFoundException(typeof(TEntity), id);
        }

        public virtual Task<bool> AnyAsync(Expression<Func<TEntity, bool>> predicate)
        {
            return GetDbSet().AnyAsync(predicate);
        }
    }
}

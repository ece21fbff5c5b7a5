// Stand-in for the Galralin framework: the unit of work, one service scope whose DbContexts are
// saved together.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixtetor.Galralin.DependencyInjection;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Galralin.Uow;

public interface IUnitOfWork : IDisposable
{
    TDbContext GetDbContext<TDbContext>() where TDbContext : DbContext;

    Task SaveChangesAsync(CancellationToken cancellationToken = default);

    Task CompleteAsync(CancellationToken cancellationToken = default);
}

public interface IUnitOfWorkManager
{
    /// <summary>
    /// The innermost unit of work begun in this flow of calls, or null.
    /// </summary>
    IUnitOfWork Current { get; }

    IUnitOfWork Begin();
}

public class UnitOfWorkManager : IUnitOfWorkManager, ISingletonDependency
{
    private readonly AsyncLocal<IUnitOfWork> _current = new();
    private readonly IServiceScopeFactory _serviceScopeFactory;

    public UnitOfWorkManager(IServiceScopeFactory serviceScopeFactory)
    {
        _serviceScopeFactory = serviceScopeFactory;
    }

    public IUnitOfWork Current => _current.Value;

    public IUnitOfWork Begin()
    {
        var outer = _current.Value;
        var unitOfWork = new UnitOfWork(_serviceScopeFactory.CreateScope(), () => _current.Value = outer);
        _current.Value = unitOfWork;
        return unitOfWork;
    }
}

public class UnitOfWork : IUnitOfWork
{
    private readonly IServiceScope _serviceScope;
    private readonly Action _onDisposed;
    private readonly HashSet<DbContext> _dbContexts = new();

    public UnitOfWork(IServiceScope serviceScope, Action onDisposed)
    {
        _serviceScope = serviceScope;
        _onDisposed = onDisposed;
    }

    public TDbContext GetDbContext<TDbContext>() where TDbContext : DbContext
    {
        var dbContext = _serviceScope.ServiceProvider.GetRequiredService<TDbContext>();
        _dbContexts.Add(dbContext);
        return dbContext;
    }

    public async Task SaveChangesAsync(CancellationToken cancellationToken = default)
    {
        foreach (var dbContext in _dbContexts)
        {
            await dbContext.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
        }
    }

    public Task CompleteAsync(CancellationToken cancellationToken = default)
    {
        return SaveChangesAsync(cancellationToken);
    }

    /// <summary>
    /// What was not saved is dropped with the scope's DbContexts.
    /// </summary>
    public void Dispose()
    {
        _serviceScope.Dispose();
        _onDisposed();
    }
}

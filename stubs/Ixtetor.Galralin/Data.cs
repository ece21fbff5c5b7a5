// Stand-in for the Galralin framework: data seeding, the common database properties and the
// concurrency stamp helper.
using System;
using System.Threading.Tasks;
using Ixtetor.Galralin.DependencyInjection;
using Ixtetor.Galralin.Domain.Entities.Auditing;
using Ixtetor.Galralin.Uow;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Galralin.Data;

public class DataSeedContext
{
}

public interface IDataSeedContributor
{
    Task SeedAsync(DataSeedContext context);
}

public interface IDataSeeder
{
    Task SeedAsync(DataSeedContext context);
}

/// <summary>
/// Runs every registered contributor inside one unit of work.
/// </summary>
public class DataSeeder : IDataSeeder, ITransientDependency
{
    private readonly IServiceProvider _serviceProvider;
    private readonly IUnitOfWorkManager _unitOfWorkManager;

    public DataSeeder(IServiceProvider serviceProvider, IUnitOfWorkManager unitOfWorkManager)
    {
        _serviceProvider = serviceProvider;
        _unitOfWorkManager = unitOfWorkManager;
    }

    public async Task SeedAsync(DataSeedContext context)
    {
        using var unitOfWork = _unitOfWorkManager.Begin();
        foreach (var contributor in _serviceProvider.GetServices<IDataSeedContributor>())
        {
            await contributor.SeedAsync(context).ConfigureAwait(false);
        }

        await unitOfWork.CompleteAsync().ConfigureAwait(false);
    }
}

public static class GalralinCommonDbProperties
{
    public static string DbTablePrefix { get; set; } = "Galralin";

    public static string DbSchema { get; set; } = null;
}

public static class ConcurrencyStampExtensions
{
    public static void SetConcurrencyStampIfNotNull<TKey>(this FullAuditedAggregateRoot<TKey> entity, string concurrencyStamp)
    {
        if (concurrencyStamp != null)
        {
            entity.ConcurrencyStamp = concurrencyStamp;
        }
    }
}

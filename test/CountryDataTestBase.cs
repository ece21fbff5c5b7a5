using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Ixtetor.Galralin.CountryData.EntityFrameworkCore;
using Ixtetor.Galralin.Data;
using Ixtetor.Galralin.Modularity;
using Ixtetor.Galralin.Uow;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Galralin.CountryData.Tests;

/// <summary>
/// An application built from the EF Core module as a host builds it, on a fresh SQLite file.
/// </summary>
public abstract class CountryDataTestBase : IDisposable
{
    private readonly string _databasePath = Path.Combine(Path.GetTempPath(), $"CountryData-{Guid.NewGuid():N}.db");

    protected CountryDataTestBase()
    {
        Application = CreateApplication();
        using var scope = Application.ServiceProvider.CreateScope();
        scope.ServiceProvider.GetRequiredService<CountryDataDbContext>().Database.EnsureCreated();
    }

    protected GalralinApplication Application { get; }

    /// <summary>
    /// Another application on the same database, as a second run of the host.
    /// </summary>
    protected GalralinApplication CreateApplication()
    {
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string>
            {
                ["ConnectionStrings:" + GalralinCountryDataDbProperties.ConnectionStringName] = $"Data Source={_databasePath}"
            })
            .Build();
        return GalralinApplication.Create<GalralinCountryDataEntityFrameworkCoreModule>(configuration);
    }

    protected T GetRequiredService<T>()
    {
        return Application.ServiceProvider.GetRequiredService<T>();
    }

    protected Task SeedAsync()
    {
        return GetRequiredService<IDataSeeder>().SeedAsync(new DataSeedContext());
    }

    /// <summary>
    /// Runs the action in a unit of work and saves it.
    /// </summary>
    protected async Task<T> WithUnitOfWorkAsync<T>(Func<Task<T>> action)
    {
        using var unitOfWork = GetRequiredService<IUnitOfWorkManager>().Begin();
        var result = await action();
        await unitOfWork.CompleteAsync();
        return result;
    }

    public void Dispose()
    {
        Application.Dispose();
        SqliteConnection.ClearAllPools();
        File.Delete(_databasePath);
    }
}

// Stand-in for the Galralin framework: modules and the application that starts them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ixtetor.Galralin.DependencyInjection;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Galralin.Modularity;

public abstract class GalralinModule
{
    /// <summary>
    /// Registers what the conventions of the module's assembly do not.
    /// </summary>
    public virtual void ConfigureServices(IServiceCollection services)
    {
    }
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class DependsOnAttribute : Attribute
{
    public DependsOnAttribute(params Type[] dependedModuleTypes)
    {
        DependedModuleTypes = dependedModuleTypes;
    }

    public Type[] DependedModuleTypes { get; }
}

/// <summary>
/// An application built from a startup module and the modules it depends on, those first.
/// </summary>
public sealed class GalralinApplication : IDisposable
{
    private readonly ServiceProvider _serviceProvider;

    private GalralinApplication(ServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    public IServiceProvider ServiceProvider => _serviceProvider;

    public static GalralinApplication Create<TStartupModule>(IConfiguration configuration = null)
        where TStartupModule : GalralinModule
    {
        var services = new ServiceCollection();
        if (configuration != null)
        {
            services.AddSingleton(configuration);
        }

        var modules = new List<GalralinModule>();
        AddModule(typeof(TStartupModule), modules);
        var assemblies = new HashSet<Assembly>();
        foreach (var module in modules)
        {
            if (assemblies.Add(module.GetType().Assembly))
            {
                services.AddConventionalServices(module.GetType().Assembly);
            }

            module.ConfigureServices(services);
        }

        return new GalralinApplication(services.BuildServiceProvider());
    }

    private static void AddModule(Type moduleType, List<GalralinModule> modules)
    {
        if (modules.Any(module => module.GetType() == moduleType))
        {
            return;
        }

        foreach (var dependsOn in moduleType.GetCustomAttributes<DependsOnAttribute>())
        {
            foreach (var dependedModuleType in dependsOn.DependedModuleTypes)
            {
                AddModule(dependedModuleType, modules);
            }
        }

        modules.Add((GalralinModule)Activator.CreateInstance(moduleType));
    }

    public void Dispose()
    {
        _serviceProvider.Dispose();
    }
}

// Stand-in for the Galralin framework: dependency markers and the registration convention, on
// Microsoft.Extensions.DependencyInjection.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using Ixtetor.Galralin.Domain.Services;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Galralin.DependencyInjection;

public interface ITransientDependency
{
}

public interface ISingletonDependency
{
}

/// <summary>
/// Resolves a service on first use and keeps it for later calls.
/// </summary>
public class LazyServiceProvider
{
    private readonly IServiceProvider _serviceProvider;
    private readonly ConcurrentDictionary<Type, object> _services = new();

    public LazyServiceProvider(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    public T LazyGetRequiredService<T>()
    {
        return (T)_services.GetOrAdd(typeof(T), type => _serviceProvider.GetRequiredService(type));
    }
}

public static class ConventionalRegistrationExtensions
{
    /// <summary>
    /// Registers every class of the assembly marked as a singleton or transient dependency under
    /// itself and its interfaces, with the lifetime its marker names.
    /// </summary>
    public static IServiceCollection AddConventionalServices(this IServiceCollection services, Assembly assembly)
    {
        foreach (var type in assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition))
        {
            ServiceLifetime lifetime;
            if (typeof(ISingletonDependency).IsAssignableFrom(type))
            {
                lifetime = ServiceLifetime.Singleton;
            }
            else if (typeof(ITransientDependency).IsAssignableFrom(type))
            {
                lifetime = ServiceLifetime.Transient;
            }
            else
            {
                continue;
            }

            services.Add(ServiceDescriptor.Describe(type, serviceProvider => Create(serviceProvider, type), lifetime));
            foreach (var serviceType in type.GetInterfaces().Where(i => i != typeof(ISingletonDependency) && i != typeof(ITransientDependency)))
            {
                services.Add(ServiceDescriptor.Describe(serviceType, serviceProvider => serviceProvider.GetRequiredService(type), lifetime));
            }
        }

        return services;
    }

    private static object Create(IServiceProvider serviceProvider, Type type)
    {
        var service = ActivatorUtilities.CreateInstance(serviceProvider, type);
        if (service is DomainService domainService)
        {
            domainService.LazyServiceProvider = new LazyServiceProvider(serviceProvider);
        }

        return service;
    }
}

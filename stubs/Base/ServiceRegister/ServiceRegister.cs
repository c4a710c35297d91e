/*
 * Stand-in for the maker's ServiceRegister library: a module that a host loads, and the call that
 * registers the module's [SingletonService] classes.
 */
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;

namespace ServiceRegister;

public interface IModule
{
}

[AttributeUsage(AttributeTargets.Class)]
public class SingletonServiceAttribute : Attribute
{
}

public static class ModuleRegistration
{
    /// <summary>
    /// Registers every [SingletonService] class of the module's assembly as one singleton, under
    /// each interface it implements.
    /// </summary>
    public static IServiceCollection AddModule<TModule>(this IServiceCollection services) where TModule : IModule
    {
        var types = typeof(TModule).Assembly.GetTypes()
            .Where(type => type.IsClass && !type.IsAbstract && type.GetCustomAttribute<SingletonServiceAttribute>() != null);
        foreach (var type in types)
        {
            services.AddSingleton(type);
            foreach (var contract in type.GetInterfaces())
                services.AddSingleton(contract, provider => provider.GetRequiredService(type));
        }
        return services;
    }
}

/*
 * Stand-in for the maker's CYVITIX.Service.Base library: finds a remote service by name; null
 * when none is to be had.
 */
namespace CYVITIX.Service.Base.Services.Discovery;

public interface IDiscoverableService<T> where T : class
{
    Task<T> GetServiceAsync(CancellationToken cancellationToken = default);
}

/// <summary>
/// Marks a discoverable service that follows changes of the service's address.
/// </summary>
public interface IServiceUpdateListener
{
}

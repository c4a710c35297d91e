/*
 * Stand-in for the maker's CYVITIX.Service.Base library: reads the address of a named service
 * from configuration key Services:{name} and hands out a code-first gRPC client of T over a
 * cached channel.
 */
using System.Collections.Concurrent;
using Grpc.Net.Client;
using Microsoft.Extensions.Configuration;
using ProtoBuf.Grpc.Client;

namespace CYVITIX.Service.Base.Services.Discovery;

public abstract class DiscoverableService<T> : IDiscoverableService<T> where T : class
{
    private readonly IConfiguration _configuration;
    private readonly ConcurrentDictionary<string, GrpcChannel> _channels = new();

    protected DiscoverableService(IServiceProvider services, IConfiguration configuration)
    {
        _configuration = configuration;
    }

    public abstract string ServiceName { get; }

    public virtual Task<T> GetServiceAsync(CancellationToken cancellationToken = default)
    {
        return GetServiceAsync(ServiceName, cancellationToken);
    }

    public Task<T> GetServiceAsync(string serviceName, CancellationToken cancellationToken = default)
    {
        var address = _configuration[$"Services:{serviceName}"];
        if (string.IsNullOrEmpty(address))
            return Task.FromResult<T>(null);

        var channel = _channels.GetOrAdd(address, GrpcChannel.ForAddress);
        return Task.FromResult(channel.CreateGrpcService<T>());
    }
}

/*
 * Stand-in for the remote Directory server (CYVITIX.Directory): serves the contracts over
 * code-first gRPC, HTTP/2 cleartext, with its data in memory.
 */
using Microsoft.AspNetCore.Server.Kestrel.Core;
using ProtoBuf.Grpc.Server;

namespace CYVITIX.Directory.Server;

/// <summary>
/// Build registers one DirectoryStore singleton for all six mapped services and serves HTTP/2 only;
/// Main runs it.
/// </summary>
public static class DirectoryServerProgram
{
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions
        {
            Args = args,
            ApplicationName = typeof(DirectoryServerProgram).Assembly.GetName().Name
        });
        builder.WebHost.ConfigureKestrel(kestrel =>
            kestrel.ConfigureEndpointDefaults(endpoint => endpoint.Protocols = HttpProtocols.Http2));
        builder.Services.AddCodeFirstGrpc();
        builder.Services.AddSingleton<DirectoryStore>();

        var app = builder.Build();
        app.MapGrpcService<AccountsService>();
        app.MapGrpcService<CaseService>();
        app.MapGrpcService<OpportunityService>();
        app.MapGrpcService<CustomFieldsService>();
        app.MapGrpcService<PartyService>();
        app.MapGrpcService<ContactsService>();
        return app;
    }

    public static void Main(string[] args)
    {
        Build(args).Run();
    }
}

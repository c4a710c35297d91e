/*
 * Stand-in for the host that loads DirectoryModule: it registers the module's services, serves
 * the Contract's REST controllers with URL-segment API versioning (1.0 where a controller names
 * none), and signs requests in by header.
 */
using Asp.Versioning;
using Microsoft.AspNetCore.Authentication;
using ServiceRegister;
using CYVITIX.Directory.Contract;
using CYVITIX.Service.Base.Services.Context;

namespace CYVITIX.Directory.Gateway;

public static class GatewayProgram
{
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions
        {
            Args = args,
            ApplicationName = typeof(GatewayProgram).Assembly.GetName().Name
        });

        builder.Services.AddModule<DirectoryModule>();
        builder.Services.AddHttpContextAccessor();
        builder.Services.AddScoped<IRequestData, RequestData>();
        builder.Services.AddAuthentication(HeaderSignInHandler.SchemeName)
            .AddScheme<AuthenticationSchemeOptions, HeaderSignInHandler>(HeaderSignInHandler.SchemeName, null);
        builder.Services.AddAuthorization();
        builder.Services.AddControllers().AddApplicationPart(typeof(DirectoryModule).Assembly);
        builder.Services.AddApiVersioning(options =>
        {
            options.DefaultApiVersion = new ApiVersion(1, 0);
            options.AssumeDefaultVersionWhenUnspecified = true;
            options.ApiVersionReader = new UrlSegmentApiVersionReader();
        }).AddMvc();

        var app = builder.Build();
        app.UseAuthentication();
        app.UseAuthorization();
        app.MapControllers();
        return app;
    }

    public static void Main(string[] args)
    {
        Build(args).Run();
    }
}

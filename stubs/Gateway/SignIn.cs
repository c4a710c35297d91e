/*
 * Stand-in for the host's sign-in: a request with an X-User-Id header is signed in as that user,
 * in the tenant that X-Tenant-Code names; one without it is not signed in.
 */
using System.Security.Claims;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Options;
using CYVITIX.Service.Base.Services.Context;

namespace CYVITIX.Directory.Gateway;

public class HeaderSignInHandler(IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder)
    : AuthenticationHandler<AuthenticationSchemeOptions>(options, logger, encoder)
{
    public const string SchemeName = "Header";
    public const string TenantClaim = "tenant";

    protected override Task<AuthenticateResult> HandleAuthenticateAsync()
    {
        var userId = Request.Headers["X-User-Id"].ToString();
        if (string.IsNullOrEmpty(userId))
            return Task.FromResult(AuthenticateResult.NoResult());

        var claims = new[]
        {
            new Claim(ClaimTypes.NameIdentifier, userId),
            new Claim(TenantClaim, Request.Headers["X-Tenant-Code"].ToString())
        };
        var principal = new ClaimsPrincipal(new ClaimsIdentity(claims, SchemeName));
        return Task.FromResult(AuthenticateResult.Success(new AuthenticationTicket(principal, SchemeName)));
    }
}

/// <summary>
/// The signed-in user of the current request.
/// </summary>
public class RequestData(IHttpContextAccessor accessor) : IRequestData
{
    public string TenantCode => accessor.HttpContext?.User.FindFirstValue(HeaderSignInHandler.TenantClaim);

    public string LoginUserId => accessor.HttpContext?.User.FindFirstValue(ClaimTypes.NameIdentifier);
}

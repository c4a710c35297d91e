/*
 * Stand-in for the maker's CYVITIX.Service.Base library: who makes the current request. The host
 * fills it from the sign-in; ApiController sends it on as gRPC call metadata under these keys.
 */
namespace CYVITIX.Service.Base.Services.Context;

public interface IRequestData
{
    const string TenantCodeKey = "tenant-code";
    const string LoginUserIdKey = "login-user-id";

    string TenantCode { get; }

    string LoginUserId { get; }
}

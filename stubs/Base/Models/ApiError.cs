/*
 * Stand-in for the maker's CYVITIX.Service.Base library: the error as a REST body. A GrpcError
 * casts to it.
 */
using Grpc.Core;

namespace CYVITIX.Service.Base.Models;

public class ApiError
{
    public StatusCode Code { get; set; }

    public string Message { get; set; }

    public static explicit operator ApiError(GrpcError error) =>
        new ApiError { Code = error.Code, Message = error.Message };
}

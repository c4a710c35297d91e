/*
 * Stand-in for the maker's CYVITIX.Service.Base library: the base of the REST controllers. It
 * gives them their base route, builds the gRPC call context from the request data, and turns the
 * services' responses into REST answers.
 */
using Grpc.Core;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using ProtoBuf.Grpc;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;
using CYVITIX.Service.Base.Services.Context;

namespace CYVITIX.Service.Base.Controllers;

[ApiController]
[Route("api/v{version:apiVersion}/[controller]")]
public abstract class ApiController : ControllerBase
{
    protected ILogger Logger { get; }

    protected ApiController(ILogger logger)
    {
        Logger = logger;
    }

    protected CallContext ConfigureCallContext(IRequestData requestData, CancellationToken cancellationToken)
    {
        var headers = new Metadata
        {
            { IRequestData.TenantCodeKey, requestData.TenantCode ?? string.Empty },
            { IRequestData.LoginUserIdKey, requestData.LoginUserId ?? string.Empty }
        };
        return new CallContext(new CallOptions(headers, cancellationToken: cancellationToken));
    }

    protected IActionResult FormatResponse(ServiceNotAvaliableResponse response, string actionName)
    {
        Logger.LogWarning("{Action}: {Message}", actionName, response.Message);
        return StatusCode(StatusCodes.Status503ServiceUnavailable, response);
    }

    /// <summary>
    /// A response that carries its data goes as it is; one that carries only its own fields goes
    /// inside an <see cref="ObjectResponse{T}"/>.
    /// </summary>
    protected IActionResult FormatResponse<T>(T response, string actionName) where T : GrpcResponse
    {
        if (response.Error != null)
            return FormatResponse(response.Error);
        return response is IDataResponse ? Ok(response) : Ok(new ObjectResponse<T>(response));
    }

    protected IActionResult FormatDataResponse<T>(GrpcDataResponse<T> response, string actionName)
    {
        return response.Error != null ? FormatResponse(response.Error) : Ok(new ObjectResponse<T>(response.Data));
    }

    protected IActionResult FormatListResponse<T>(GrpcListResponse<T> response, string actionName)
    {
        return response.Error != null ? FormatResponse(response.Error) : Ok(new ListResponse<T>(response.Data));
    }

    protected IActionResult FormatPagedListResponse<T>(GrpcPagedListResponse<T> response, string actionName)
    {
        return response.Error != null
            ? FormatResponse(response.Error)
            : Ok(new PagedListResponse<T>(response.Data, response.Pagination));
    }

    protected IActionResult FormatResponse(GrpcError error)
    {
        return FormatResponse((ApiError)error);
    }

    protected IActionResult FormatResponse(ApiError error)
    {
        return error.Code switch
        {
            Grpc.Core.StatusCode.NotFound => NotFound(new NotFoundResponse(error.Message)),
            Grpc.Core.StatusCode.InvalidArgument => BadRequest(error),
            _ => StatusCode(StatusCodes.Status500InternalServerError, error)
        };
    }
}

/*
 * Serves create, read, list, update and delete endpoints for opportunities by translating HTTP
 * input into command or query request objects and sending them to a remotely discovered
 * IOpportunityService. Each action follows the same order: resolve the service (null yields a
 * service-unavailable response), build the request and a call context from IRequestData, await the
 * service, then branch on response.Error. When Error is set, only the error object is formatted;
 * otherwise the whole response is. Create and update copy fields explicitly from public DTOs into
 * command requests, so the set of fields the service sees is decided by those mappings.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System.ComponentModel.DataAnnotations;
using CYVITIX.Directory.Contract.Models;
using CYVITIX.Directory.Contract.Models.Opportunity;
using CYVITIX.Directory.Contract.Services;
using CYVITIX.Service.Base.Controllers;
using CYVITIX.Service.Base.Exceptions;
using CYVITIX.Service.Base.Models.Request;
using CYVITIX.Service.Base.Models.Responses;
using CYVITIX.Service.Base.Services.Context;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Directory.Contract.Controllers;

/// <summary>
/// [controller] is replaced with "Opportunity", so a version-1 get for id abc maps to
/// api/v1/crm/Opportunity/abc; the version segment must satisfy the apiVersion route constraint.
/// </summary>
[Route("api/v{version:apiVersion}/crm/[controller]")]
[Authorize]
public class OpportunityController : ApiController
{
    /// <summary>
    /// Looked up on every action; a null result from GetServiceAsync is the only unavailability
    /// signal checked here.
    /// </summary>
    private readonly IDiscoverableService<IOpportunityService> _oppServiceDiscovery;
    private readonly IRequestData _requestData;

    public OpportunityController(ILogger<OpportunityController> logger, IDiscoverableService<IOpportunityService> oppServiceDiscovery,
        IRequestData requestData)
        : base(logger)
    {
        _oppServiceDiscovery = oppServiceDiscovery;
        _requestData = requestData;
    }

    /// <summary>
    /// create an opportunity
    /// </summary>
    [HttpPost]
    [ProducesResponseType(typeof(GrpcDataResponse<CRMItemData<CrmOpportunityData>>), 200)]
    [ProducesResponseType(typeof(NotFoundResponse), 404)]
    [ProducesResponseType(typeof(CRMException), 500)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)System.Net.HttpStatusCode.ServiceUnavailable)]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    public async Task<IActionResult> CreateOpportunityAsync([FromBody, Required] CreateOpportunityRequest request, CancellationToken cancellationToken = default)
    {
        var oppService = await _oppServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        // The unavailable response is labelled with the literal "oppService" rather than the
        // interface name used elsewhere.
        if (oppService == null)
            return FormatResponse(new ServiceNotAvaliableResponse("oppService"), nameof(CreateOpportunityAsync));

        var context = ConfigureCallContext(_requestData, cancellationToken);
        // Every create field is copied by hand from the public DTO; a property added to
        // CreateOpportunityRequest reaches the service only if it is also assigned here.
        var model = new CreateOpportunityCommandRequest
        {
            AccountId = request.AccountId,
            Amount = request.Amount,
            CallRecordId = request.CallRecordId,
            CloseDate = request.CloseDate,
            ContactId = request.ContactId,
            CustomFieldData = request.CustomFieldData,
            Description = request.Description,
            Name = request.Name,
            OwnerId = request.OwnerId,
            ActionId = request.ActionId
        };

        var response = await oppService.CreateOpportunityAsync(model, context).ConfigureAwait(false);
        // Create is the only action here that formats success with FormatDataResponse; when Error
        // is non-null the rest of the response is discarded and only the error is formatted.
        return response.Error == null
            ? FormatDataResponse(response, nameof(CreateOpportunityAsync))
            : FormatResponse(response.Error);
    }

    /// <summary>
    /// deletes an opportunity
    /// </summary>
    [HttpDelete("{id}")]
    [ProducesResponseType(typeof(GrpcResponse), 200)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)System.Net.HttpStatusCode.ServiceUnavailable)]
    [ProducesResponseType(typeof(NotFoundResponse), 404)]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    public async Task<IActionResult> DeleteOpportunityAsync([FromRoute, Required] string id, CancellationToken cancellationToken = default)
    {
        var oppService = await _oppServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (oppService == null)
            return FormatResponse(new ServiceNotAvaliableResponse("oppService"), nameof(DeleteOpportunityAsync));

        // The request carries nothing but the route id; any body sent with the DELETE is not read.
        var request = new DeleteOpportunityRequest { OpportunityId = id };
        var context = ConfigureCallContext(_requestData, cancellationToken);

        var response = await oppService.DeleteOpportunityAsync(request, context).ConfigureAwait(false);
        return response.Error == null ? FormatResponse(response, nameof(DeleteOpportunityAsync)) : FormatResponse(response.Error);
    }

    /// <summary>
    /// Gets all opportunities
    /// </summary>
    [HttpGet]
    [ProducesResponseType(typeof(PagedListResponse<OpportunityResult>), 200)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)System.Net.HttpStatusCode.ServiceUnavailable)]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    public async Task<IActionResult> GetAllOpportunitiesAsync(
        [FromQuery] uint pageSize = 25,
        [FromQuery] uint pageOffset = 0,
        [FromQuery] string query = "",
        [FromQuery] string orderBy = "",
        [FromQuery] string order = "asc",
        CancellationToken cancellationToken = default)
    {
        var oppService = await _oppServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (oppService == null)
            return FormatResponse(new ServiceNotAvaliableResponse("oppService"), nameof(GetAllOpportunitiesAsync));

        // Query values map one to one onto the paged request. For example,
        // ?pageSize=10&pageOffset=20&orderBy=name gives Limit 10, Offset 20, OrderBy "name",
        // OrderDirection "asc" and Query "". Omitting everything gives Limit 25 and Offset 0.
        // Because the parameters are uint, negative numbers cannot bind to them.
        var request = new GetAllOpportunitiesRequest
        {
            PagedData = new GrpcPagedRequest
            {
                Limit = pageSize,
                Offset = pageOffset,
                OrderBy = orderBy,
                OrderDirection = order
            },
            Query = query
        };

        var context = ConfigureCallContext(_requestData, cancellationToken);

        var response = await oppService.GetAllOpportunitiesAsync(request, context).ConfigureAwait(false);
        return response.Error == null ? FormatResponse(response, nameof(GetAllOpportunitiesAsync)) : FormatResponse(response.Error);
    }

    /// <summary>
    /// Gets an opportunity
    /// </summary>
    [HttpGet("{opportunityId}")]
    [ProducesResponseType(typeof(GrpcDataResponse<CRMItemData<CrmOpportunityData>>), 200)]
    [ProducesResponseType(typeof(NotFoundResponse), 404)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)System.Net.HttpStatusCode.ServiceUnavailable)]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    public async Task<IActionResult> GetOpportunityAsync([FromRoute, Required] string opportunityId, CancellationToken cancellationToken = default)
    {
        var oppService = await _oppServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (oppService == null)
            return FormatResponse(new ServiceNotAvaliableResponse("oppService"), nameof(GetOpportunityAsync));

        // The route value is the only input; no tenant or user fields are set on the request
        // itself.
        var request = new GetOpportunityRequest { OpportunityId = opportunityId };
        var context = ConfigureCallContext(_requestData, cancellationToken);

        var response = await oppService.GetOpportunityAsync(request, context).ConfigureAwait(false);
        return response.Error == null ? 
            FormatResponse(response, nameof(GetOpportunityAsync)) : FormatResponse(response.Error);
    }

    /// <summary>
    /// updates an opportunity
    /// </summary>
    [HttpPut("{id}")]
    [ProducesResponseType(typeof(GrpcDataResponse<CRMItemData<CrmOpportunityData>>), 200)]
    [ProducesResponseType(typeof(NotFoundResponse), 404)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)System.Net.HttpStatusCode.ServiceUnavailable)]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    public async Task<IActionResult> UpdateOpportunityAsync([FromRoute, Required] string id, [FromBody] UpdateOpportunityRequest request, CancellationToken cancellationToken = default)
    {
        var oppService = await _oppServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (oppService == null)
            return FormatResponse(new ServiceNotAvaliableResponse("oppService"), nameof(UpdateOpportunityAsync));

        // OpportunityId is always taken from the route, never from the body. Only these eight
        // fields are copied, so a property on UpdateOpportunityRequest that is not listed here
        // never reaches the service.
        var model = new UpdateOpportunityCommandRequest
        {
            OwnerId = request.OwnerId,
            Description = request.Description,
            Name = request.Name,
            Amount = request.Amount,
            CloseDate = request.CloseDate,
            AccountId = request.AccountId,
            OpportunityId = id,
            ContactId = request.ContactId
        };

        var context = ConfigureCallContext(_requestData, cancellationToken);

        var response = await oppService.UpdateOpportunityAsync(model, context).ConfigureAwait(false);
        // Same error branch as the other actions: a set Error replaces the normal response with
        // the formatted error alone.
        return response.Error == null ? FormatResponse(response, nameof(UpdateOpportunityAsync)) : FormatResponse(response.Error);
    }
}

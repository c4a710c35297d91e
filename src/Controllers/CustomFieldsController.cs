/*
 * Exposes tenant-scoped custom field definitions and per-document custom field values over HTTP by
 * forwarding each call to a remotely discovered ICustomFieldsService. Every action first asks the
 * discovery wrapper for the service and returns a service-unavailable response when it gets null.
 * Otherwise it builds a call context from the injected request data and passes the service's
 * response to the base class's FormatDataResponse. In the two read actions, tenant and user
 * identity come from IRequestData rather than from the client; the update action forwards the
 * posted request unchanged.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using CYVITIX.Directory.Contract.Models.CustomField;
using CYVITIX.Directory.Contract.Models.CustomField.Data;
using CYVITIX.Directory.Contract.Services;
using CYVITIX.Service.Base.Controllers;
using CYVITIX.Service.Base.Models.Responses;
using CYVITIX.Service.Base.Services.Context;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Directory.Contract.Controllers;

[Authorize]
public class CustomFieldsController : ApiController
{
    /// <summary>
    /// Queried at the start of every action rather than once in the constructor, so each action has
    /// to handle a null result on its own.
    /// </summary>
    private readonly IDiscoverableService<ICustomFieldsService> _customFieldsServiceDiscovery;
    /// <summary>
    /// Per-request caller data: it supplies the tenant code and login user id, and it is the input
    /// to ConfigureCallContext.
    /// </summary>
    private readonly IRequestData _requestData;

    public CustomFieldsController(IDiscoverableService<ICustomFieldsService> customFieldsServiceDiscovery, IRequestData requestData, ILogger<CustomFieldsController> logger)
        : base(logger)
    {
        _customFieldsServiceDiscovery = customFieldsServiceDiscovery;
        _requestData = requestData;
    }

    /// <summary>
    /// Gets custom fields definition for all document types.
    /// </summary>
    [HttpGet]
    [ProducesResponseType(typeof(ObjectResponse<CustomFieldsDefinitionData>), 200)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)System.Net.HttpStatusCode.ServiceUnavailable)]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    public async Task<IActionResult> GetCustomFieldsDefinitionAsync(CancellationToken cancellationToken = default)
    {
        var customFieldsService = await _customFieldsServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        // A null service returns before any call context is built; the action name goes to the
        // formatter alongside the unavailable response.
        if (customFieldsService == null)
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICustomFieldsService)), nameof(GetCustomFieldsDefinitionAsync));

        var context = ConfigureCallContext(_requestData, cancellationToken);
        // A missing tenant code becomes an empty string instead of null, so the request always
        // carries a non-null TenantCode.
        var request = new GetCustomFieldsDefinitionRequest
        {
            TenantCode = _requestData.TenantCode ?? string.Empty
        };

        var response = await customFieldsService.GetCustomFieldsDefinitionAsync(request, context).ConfigureAwait(false);
        return FormatDataResponse(response, nameof(GetCustomFieldsDefinitionAsync));
    }

    /// <summary>
    /// Updates custom fields definition.
    /// </summary>
    [HttpPost]
    [ProducesResponseType(typeof(ObjectResponse<CustomFieldsDefinitionData>), 200)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)System.Net.HttpStatusCode.ServiceUnavailable)]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    public async Task<IActionResult> UpdateCustomFieldsDefinitionAsync([FromBody] UpdateCustomFieldsDefinitionRequest request, CancellationToken cancellationToken = default)
    {
        var customFieldsService = await _customFieldsServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (customFieldsService == null)
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICustomFieldsService)), nameof(UpdateCustomFieldsDefinitionAsync));

        var context = ConfigureCallContext(_requestData, cancellationToken);
        // Unlike the two read actions, nothing from _requestData is copied into this request; it
        // reaches the service only through the call context built above.
        var response = await customFieldsService.UpdateCustomFieldsDefinitionAsync(request, context).ConfigureAwait(false);
        return FormatDataResponse(response, nameof(UpdateCustomFieldsDefinitionAsync));
    }

    /// <summary>
    /// Gets custom field data for a specific document.
    /// </summary>
    [HttpGet("{documentType}/{documentId}")]
    [ProducesResponseType(typeof(ObjectResponse<Dictionary<string, object>>), 200)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)System.Net.HttpStatusCode.ServiceUnavailable)]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    public async Task<IActionResult> GetCustomFieldsDataAsync([FromRoute] string documentType, [FromRoute] string documentId, CancellationToken cancellationToken = default)
    {
        var customFieldsService = await _customFieldsServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (customFieldsService == null)
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICustomFieldsService)), nameof(GetCustomFieldsDataAsync));

        var context = ConfigureCallContext(_requestData, cancellationToken);
        // Both identity fields fall back to empty strings when absent; documentType and documentId
        // come straight from the route with no checks here.
        var request = new GetCustomFieldsDataRequest
        {
            TenantCode = _requestData.TenantCode ?? string.Empty,
            UserId = _requestData.LoginUserId ?? string.Empty,
            DocumentId = documentId,
            DocumentType = documentType
        };

        var response = await customFieldsService.GetCustomFieldsDataAsync(request, context).ConfigureAwait(false);
        return FormatDataResponse(response, nameof(GetCustomFieldsDataAsync));
    }
}

 /*
  * Exposes create, delete, list, get and update operations for cases as HTTP endpoints under a
  * versioned crm route. Each one is forwarded to a case service that is looked up through
  * discovery on every request. Every action follows the same order: resolve the service, return an
  * unavailable response if none is found, build a call context from the request data, call the
  * matching service method, then format either the result or its Error. Beyond the two injected
  * dependencies, nothing is kept between requests.
  */
 using System.ComponentModel.DataAnnotations;
 using CYVITIX.Directory.Contract.Models;
 using CYVITIX.Directory.Contract.Models.Case;
 using CYVITIX.Directory.Contract.Services;
 using CYVITIX.Service.Base.Controllers;
 using CYVITIX.Service.Base.Exceptions;
 using CYVITIX.Service.Base.Models.Request;
 using CYVITIX.Service.Base.Models.Responses;
 using CYVITIX.Service.Base.Services.Context;
 using CYVITIX.Service.Base.Services.Discovery;
 using Microsoft.AspNetCore.Authorization;
 using Microsoft.AspNetCore.Mvc;
 using Microsoft.Extensions.Logging;
 
 namespace CYVITIX.Directory.Contract.Controllers;
 
 /// <summary>
 /// Authorization is declared on the class, so it covers every action, which is why each action
 /// also documents a 401 response.
 /// </summary>
 [Authorize]
 [Route("api/v{version:apiVersion}/crm/[controller]")]
 public class CaseController(
     ILogger<CaseController> logger,
     IDiscoverableService<ICaseService> caseServiceDiscovery,
     IRequestData requestData) : ApiController(logger)
 {
     /// <summary>
     /// The discovery wrapper is kept instead of a resolved service, so each action checks
     /// availability at request time rather than once at construction.
     /// </summary>
     private readonly IDiscoverableService<ICaseService> _caseServiceDiscovery = caseServiceDiscovery;
     /// <summary>
     /// Read by ConfigureCallContext in every action to build the context passed to the case
     /// service.
     /// </summary>
     private readonly IRequestData _requestData = requestData;
 
     [HttpPost]
     [ProducesResponseType(typeof(GrpcDataResponse<CRMItemData<CrmCaseData>>), 200)]
     [ProducesResponseType(typeof(NotFoundResponse), 404)]
     [ProducesResponseType(typeof(CRMException), 500)]
     [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
     [ProducesResponseType(401)]
     public async Task<IActionResult> CreateCaseAsync(
         [FromBody][Required] CreateCaseRequest request,
         CancellationToken cancellationToken = default)
     {
         // The request's cancellation token is passed so the lookup can stop if the caller aborts.
         var caseService = await _caseServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
         // A null service ends the request before any context is built or any request object is
         // created.
         if (caseService == null)
         {
             return FormatResponse(new ServiceNotAvaliableResponse("caseService"), nameof(CreateCaseAsync));
         }
 
         // The context is built only after a service was found and carries the same cancellation
         // token into the service call.
         var context = ConfigureCallContext(_requestData, cancellationToken);
         var result = await caseService.CreateCaseAsync(request, context).ConfigureAwait(false);
 
         // A non-null Error takes precedence over any returned data, and create is the only action
         // here that formats success through FormatDataResponse.
         return result.Error == null
             ? FormatDataResponse(result, nameof(CreateCaseAsync))
             : FormatResponse(result.Error);
     }
 
     [HttpDelete("{id}")]
     [ProducesResponseType(typeof(GrpcResponse), 200)]
     [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
     [ProducesResponseType(typeof(NotFoundResponse), 404)]
     [ProducesResponseType(401)]
     public async Task<IActionResult> DeleteCaseAsync([FromRoute][Required] string id, CancellationToken cancellationToken = default)
     {
         var caseService = await _caseServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
         if (caseService == null)
         {
             return FormatResponse(new ServiceNotAvaliableResponse("caseService"), nameof(DeleteCaseAsync));
         }
 
         // The route id is the only input, copied into CaseId of the service request.
         var request = new DeleteCaseRequest { CaseId = id };
         var context = ConfigureCallContext(_requestData, cancellationToken);
         var result = await caseService.DeleteCaseAsync(request, context).ConfigureAwait(false);
 
         return result.Error == null
             ? FormatResponse(result, nameof(DeleteCaseAsync))
             : FormatResponse(result.Error);
     }
 
     /// <summary>
     /// Omitted query values fall back to the defaults, so a bare request asks for the first 25
     /// cases ordered asc with an empty query and orderBy; the uint types cannot hold negative page
     /// values.
     /// </summary>
     [HttpGet]
     [ProducesResponseType(typeof(PagedListResponse<CaseResult>), 200)]
     [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
     [ProducesResponseType(401)]
     public async Task<IActionResult> GetAllCasesAsync(
         [FromQuery] uint pageSize = 25,
         [FromQuery] uint pageOffset = 0,
         [FromQuery] string query = "",
         [FromQuery] string orderBy = "",
         [FromQuery] string order = "asc",
         CancellationToken cancellationToken = default)
     {
         var caseService = await _caseServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
         if (caseService == null)
         {
             return FormatResponse(new ServiceNotAvaliableResponse("caseService"), nameof(GetAllCasesAsync));
         }
 
         // Query values map directly onto the paged request, so pageSize=10 and pageOffset=20
         // become Limit 10 and Offset 20, with nothing checked here.
         var request = new GetAllCasesRequest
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
         var result = await caseService.GetAllCasesAsync(request, context).ConfigureAwait(false);
 
         return result.Error == null
             ? FormatResponse(result, nameof(GetAllCasesAsync))
             : FormatResponse(result.Error);
     }
 
     [HttpGet("{caseId}")]
     [ProducesResponseType(typeof(GrpcDataResponse<CRMItemData<CrmCaseData>>), 200)]
     [ProducesResponseType(typeof(NotFoundResponse), 404)]
     [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
     [ProducesResponseType(401)]
     public async Task<IActionResult> GetCaseAsync([FromRoute][Required] string caseId, CancellationToken cancellationToken = default)
     {
         var caseService = await _caseServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
         if (caseService == null)
         {
             return FormatResponse(new ServiceNotAvaliableResponse("caseService"), nameof(GetCaseAsync));
         }
 
         // The case id from the route is wrapped in a GetCaseRequest and passed unchanged.
         var request = new GetCaseRequest { CaseId = caseId };
         var context = ConfigureCallContext(_requestData, cancellationToken);
         var result = await caseService.GetCaseAsync(request, context).ConfigureAwait(false);
 
         return result.Error == null
             ? FormatResponse(result, nameof(GetCaseAsync))
             : FormatResponse(result.Error);
     }
 
     [HttpPut("{id}")]
     [ProducesResponseType(typeof(GrpcDataResponse<CRMItemData<CrmCaseData>>), 200)]
     [ProducesResponseType(typeof(NotFoundResponse), 404)]
     [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
     [ProducesResponseType(401)]
     public async Task<IActionResult> UpdateCaseAsync([FromRoute][Required] string id, [FromBody] UpdateCaseRequest request, CancellationToken cancellationToken = default)
     {
         var caseService = await _caseServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
         if (caseService == null)
         {
             return FormatResponse(new ServiceNotAvaliableResponse("caseService"), nameof(UpdateCaseAsync));
         }
 
         // CaseId is taken from the route, not the body, and the remaining fields are copied one
         // by one, so a field added to UpdateCaseRequest is not sent to the service unless it is
         // mapped here too.
         var grpcRequest = new UpdateCaseCommandRequest
         {
             AccountId = request.AccountId,
             CaseId = id,
             ContactId = request.ContactId,
             Description = request.Description,
             OwnerId = request.OwnerId,
             Priority = request.Priority,
             Subject = request.Subject
         };
         var context = ConfigureCallContext(_requestData, cancellationToken);
         var result = await caseService.UpdateCaseAsync(grpcRequest, context).ConfigureAwait(false);
 
         // The same error-first check as the other actions decides between the success payload and
         // the service error.
         return result.Error == null
             ? FormatResponse(result, nameof(UpdateCaseAsync))
             : FormatResponse(result.Error);
     }
 }

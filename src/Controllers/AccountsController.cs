/*
 * Exposes authorized REST endpoints that list, read, create, update and delete accounts by
 * relaying each call to a remote IAccountsService. Every action follows one sequence: resolve the
 * service through discovery, and return a service-unavailable result if none is found. It then
 * builds a call context from the per-request data and the cancellation token, calls the matching
 * service method, and shapes the result with the base class's format helpers. Beyond its injected
 * dependencies the controller holds no state, and it looks the service up again on every request.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using CYVITIX.Directory.Contract.Services;
using CYVITIX.Directory.Contract.Models.Accounts;
using CYVITIX.Service.Base.Controllers;
using CYVITIX.Service.Base.Models.Request;
using CYVITIX.Service.Base.Models.Responses;
using CYVITIX.Service.Base.Services.Context;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Directory.Contract.Controllers
{
    [Authorize]
    public class AccountsController : ApiController
    {
        /// <summary>
        /// Resolves the account service on each call; GetServiceAsync may return null when no
        /// instance is available.
        /// </summary>
        private readonly IDiscoverableService<IAccountsService> _accountServiceDiscovery;
        /// <summary>
        /// Per-request data that ConfigureCallContext turns into the outgoing call context.
        /// </summary>
        private readonly IRequestData _requestData;

        public AccountsController(
            IDiscoverableService<IAccountsService> accountServiceDiscovery,
            ILogger<AccountsController> logger,
            IRequestData requestData
        ) : base(logger)
        {
            _accountServiceDiscovery = accountServiceDiscovery;
            _requestData = requestData;
        }

        /// <summary>
        /// GET on the controller root. Query-string paging and keyword are bound into
        /// GrpcPagedRequest and forwarded unchanged.
        /// </summary>
        [HttpGet]
        [ProducesResponseType(typeof(PagedListResponse<AccountData>), 200)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 500)]
        public async Task<IActionResult> GetAllAccountsAsync(
            [FromQuery] GrpcPagedRequest pagedData,
            [FromQuery] string? keyword,
            CancellationToken cancellationToken = default
        )
        {
            // Passing the token here lets a cancelled request abort the lookup as well as the
            // remote call.
            var service = await _accountServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            // A null service ends the request before any call context is built; the interface name
            // identifies what was missing.
            if (service == null)
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IAccountsService)), nameof(GetAllAccountsAsync));

            // Carries the request data and the cancellation token into the remote call.
            var callContext = ConfigureCallContext(_requestData, cancellationToken);

            // A null keyword passes through as is, because GetAllAccountsRequest does not default
            // it.
            var serviceRequest = new GetAllAccountsRequest(pagedData, keyword);
            var response = await service.GetAllAccountsAsync(serviceRequest, callContext).ConfigureAwait(false);
            // Uses the paged formatter because this response carries both Data and Pagination.
            return FormatPagedListResponse(response, nameof(GetAllAccountsAsync));
        }

        /// <summary>
        /// The route segment becomes the account id, and nothing checks its format before the
        /// remote call.
        /// </summary>
        [HttpGet("{accountId}")]
        [ProducesResponseType(typeof(GrpcDataResponse<AccountData>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 500)]
        public async Task<IActionResult> GetAccountAsync(
            [FromRoute] string accountId,
            CancellationToken cancellationToken = default
        )
        {
            var service = await _accountServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (service == null)
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IAccountsService)), nameof(GetAccountAsync));

            var callContext = ConfigureCallContext(_requestData, cancellationToken);

            var serviceRequest = new GetAccountRequest(accountId);
            var response = await service.GetAccountAsync(serviceRequest, callContext).ConfigureAwait(false);
            return FormatDataResponse(response, nameof(GetAccountAsync));
        }

        /// <summary>
        /// The body is bound into CreateAccountRequest and handed to the service without being
        /// altered.
        /// </summary>
        [HttpPost]
        [ProducesResponseType(typeof(GrpcDataResponse<AccountData>), 200)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 500)]
        public async Task<IActionResult> CreateAccountAsync(
            [FromBody][Required] CreateAccountRequest request,
            CancellationToken cancellationToken = default
        )
        {
            var service = await _accountServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (service == null)
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IAccountsService)), nameof(CreateAccountAsync));

            var callContext = ConfigureCallContext(_requestData, cancellationToken);

            var response = await service.CreateAccountAsync(request, callContext).ConfigureAwait(false);
            return FormatDataResponse(response, nameof(CreateAccountAsync));
        }

        /// <summary>
        /// The id comes from the route, not the body, because UpdateAccountRequest.Id is ignored by
        /// JSON binding.
        /// </summary>
        [HttpPut("{accountId}")]
        [ProducesResponseType(typeof(GrpcDataResponse<AccountData>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 500)]
        public async Task<IActionResult> UpdateAccountAsync(
            [FromRoute] string accountId,
            [FromBody][Required] UpdateAccountRequest request,
            CancellationToken cancellationToken = default
        )
        {
            var service = await _accountServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (service == null)
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IAccountsService)), nameof(UpdateAccountAsync));
            // Overwrites Id with the route value before the call; without this step the service
            // would receive the default empty Id.
            request.Id = accountId;

            var callContext = ConfigureCallContext(_requestData, cancellationToken);

            var response = await service.UpdateAccountAsync(request, callContext).ConfigureAwait(false);
            return FormatDataResponse(response, nameof(UpdateAccountAsync));
        }

        /// <summary>
        /// Deletion returns DeleteAccountResponse through FormatResponse, since it carries only a
        /// flag and no Data payload.
        /// </summary>
        [HttpDelete("{accountId}")]
        [ProducesResponseType(typeof(ObjectResponse<DeleteAccountResponse>), 200)]
        [ProducesResponseType(typeof(NotFoundResponse), 404)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 500)]
        public async Task<IActionResult> DeleteAccountAsync(
            [FromRoute] string accountId,
            CancellationToken cancellationToken = default
        )
        {
            var service = await _accountServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (service == null)
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IAccountsService)), nameof(DeleteAccountAsync));

            var callContext = ConfigureCallContext(_requestData, cancellationToken);

            var serviceRequest = new DeleteAccountRequest(accountId);
            var response = await service.DeleteAccountAsync(serviceRequest, callContext).ConfigureAwait(false);
            return FormatResponse(response, nameof(DeleteAccountAsync));
        }
    }
}

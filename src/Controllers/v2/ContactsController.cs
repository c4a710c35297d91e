using Asp.Versioning;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using CYVITIX.Directory.Contract.Models.Contacts.v2;
using CYVITIX.Directory.Contract.Services;
using CYVITIX.Service.Base.Controllers;
using CYVITIX.Service.Base.Models.Request;
using CYVITIX.Service.Base.Models.Responses;
using CYVITIX.Service.Base.Services.Context;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Directory.Contract.Controllers.v2;

[Authorize]
[ApiVersion("2.0")]
public class ContactsController : ApiController
{
    private readonly IDiscoverableService<IContactsService> _contactServiceDiscovery;
    private readonly IRequestData _requestData;

    public ContactsController(IDiscoverableService<IContactsService> contactServiceDiscovery, ILogger<ContactsController> logger, IRequestData requestData)
        : base(logger)
    {
        _contactServiceDiscovery = contactServiceDiscovery;
        _requestData = requestData;
    }

    /// <summary>
    /// Gets a list of contacts for mobile app
    /// </summary>
    /// <param name="fromDate">Get the contacts created from this date. This filtering field will get applied in case at least one more field is provided</param>
    /// <param name="toDate">Get the contacts created till this date. This filtering field will get applied in case at least one more field is provided</param>
    /// <param name="userId">Filter by userId. If not provided, by default current logged in user will be used</param>
    /// <param name="keyword">Search by firstname, lastname, email, phone, mobilephone</param>
    /// <param name="syncFrom">Get the contacts from this date. If null, will fetch all contacts</param>
    [HttpGet]
    [ProducesResponseType(typeof(PagedListResponse<ContactListData>), 200)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)System.Net.HttpStatusCode.ServiceUnavailable)]
    public async Task<IActionResult> GetMobileContactListAsync([FromQuery] GrpcPagedRequest pagedData,
            [FromQuery] DateTime? fromDate, [FromQuery] DateTime? toDate, [FromQuery] string userId, [FromQuery] string keyword,
            [FromQuery] DateTime? syncFrom, CancellationToken cancellationToken = default)
    {
        var contactService = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (contactService == null)
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(GetMobileContactListAsync));

        var context = ConfigureCallContext(_requestData, cancellationToken);
        var request = new GetMobileContactListRequest(pagedData, fromDate, toDate, keyword)
        {
            UserId = userId,
            SyncFrom = syncFrom
        };
        
        var response = await contactService.GetMobileContactListAsync(request, context).ConfigureAwait(false);
        return FormatPagedListResponse(response, nameof(GetMobileContactListAsync));
    }

    /// <summary>
    /// Gets contact detail for mobile app
    /// </summary>
    /// <param name="contactId">ContactId of the contact</param>
    /// <param name="phoneNumber">Get detail based on phone number</param>
    [HttpGet("detail")]
    [ProducesResponseType(typeof(ObjectResponse<ContactDetailData>), 200)]
    [ProducesResponseType(typeof(NotFoundResponse), 404)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)System.Net.HttpStatusCode.InternalServerError)]
    public async Task<IActionResult> GetMobileContactDetailAsync([FromQuery] string contactId,
        [FromQuery] string phoneNumber, CancellationToken cancellationToken = default)
    {
        var contactService = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (contactService == null)
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(GetMobileContactDetailAsync));

        var context = ConfigureCallContext(_requestData, cancellationToken);
        var request = new GetMobileContactDetailRequest(contactId, phoneNumber);

        var response = await contactService.GetMobileContactDetailAsync(request, context).ConfigureAwait(false);
        return FormatDataResponse(response, nameof(GetMobileContactDetailAsync));
    }

    /// <summary>
    /// Updates contact settings
    /// </summary>
    [HttpPut("{contactId}/settings")]
    [ProducesResponseType(typeof(ObjectResponse<ContactDetailData>), 200)]
    [ProducesResponseType(typeof(NotFoundResponse), 404)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)System.Net.HttpStatusCode.ServiceUnavailable)]
    public async Task<IActionResult> UpdateContactSettingsAsync([FromRoute] string contactId,
        [FromBody, Required] UpdateContactSettingsRequest request, CancellationToken cancellationToken = default)
    {
        var contactService = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (contactService == null)
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(UpdateContactSettingsAsync));

        var context = ConfigureCallContext(_requestData, cancellationToken);
        request.ContactId = contactId;

        var response = await contactService.UpdateContactSettingsAsync(request, context).ConfigureAwait(false);
        return FormatDataResponse(response, nameof(UpdateContactSettingsAsync));
    }
}

using System.ComponentModel.DataAnnotations;
using System.Net;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using ProtoBuf.Grpc;
using CYVITIX.Directory.Contract.Models.Contacts;
using CYVITIX.Directory.Contract.Services;
using CYVITIX.Service.Base.Controllers;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Request;
using CYVITIX.Service.Base.Models.Responses;
using CYVITIX.Service.Base.Services.Context;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Directory.Contract.Controllers
{
    [Authorize]
    public class ContactsController : ApiController
    {
        private readonly IDiscoverableService<IContactsService> _contactServiceDiscovery;
        private readonly IRequestData _requestData;

        public ContactsController(IDiscoverableService<IContactsService> contactServiceDiscovery,
            ILogger<ContactsController> logger,
            IRequestData requestData) : base(logger)
        {
            _contactServiceDiscovery = contactServiceDiscovery;
            _requestData = requestData;
        }

        /// <summary>
        /// Get a collection of contacts and apply pagination.
        /// </summary>
        /// <param name="pagedData">
        /// The <see cref="GrpcPagedRequest"/> containing the pagination params:
        /// <br/> - <see cref="GrpcPagedRequest.Offset">Offset</see> - specifies starting the point for pagination.
        /// <br/> - <see cref="GrpcPagedRequest.Limit">Limit</see> - defines the maximum number of items to return.
        /// </param>
        /// <returns>
        /// A <see cref="PagedListResponse{ContactData}"/> containing a paginated collection of contacts.
        /// </returns>
        [HttpGet]
        [ProducesResponseType(typeof(PagedListResponse<ContactData>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)HttpStatusCode.InternalServerError)]
        public async Task<IActionResult> GetAllContactsAsync([FromQuery] GrpcPagedRequest pagedData, [FromQuery] string keyword, [FromQuery]bool isSearchByPhone = false, CancellationToken cancellationToken = default)
        {
            IContactsService? client = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (client == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(GetAllContactsAsync));
            }

            CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);
            GetAllContactsRequest request = new GetAllContactsRequest(pagedData, keyword, isSearchByPhone);
            GetAllContactsResponse response = await client.GetAllContactsAsync(request, callContext).ConfigureAwait(false);

            return FormatPagedListResponse(response, nameof(GetAllContactsAsync));
        }

        /// <summary>
        /// Get a contact by id
        /// </summary>
        /// <param name="contactId">
        /// The <see cref="GetContactRequest.Id">contactId</see>
        /// </param>
        /// <param name="includeDeleted">
        /// The <see cref="GetContactRequest.IncludeDeleted">includeDeleted</see>
        /// </param>
        /// <returns>
        /// A <see cref="GetContactResponse"/> containing a contact.
        /// </returns>
        [HttpGet("{contactId}")]
        [ProducesResponseType(typeof(GrpcDataResponse<ContactData>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(NotFoundResponse), (int)HttpStatusCode.NotFound)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)HttpStatusCode.InternalServerError)]
        public async Task<IActionResult> GetContactAsync([FromRoute] string contactId, [FromQuery]bool includeDeleted = false, CancellationToken cancellationToken = default)
        {
            IContactsService? client = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (client == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(GetContactAsync));
            }

            CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);
            GetContactRequest request = new GetContactRequest(contactId, includeDeleted);
            GetContactResponse response = await client.GetContactAsync(request, callContext).ConfigureAwait(false);

            return FormatDataResponse(response, nameof(GetContactAsync));
        }

        /// <summary>
        /// Create a Contact
        /// </summary>
        /// <param name="request">
        /// The <see cref="CreateContactRequest.ContactData">ContactData</see> <br/>
        /// The <see cref="CreateContactRequest.ClientCredentials">ClientCredentials</see> (optional)
        /// </param>
        /// <returns>
        /// A <see cref="CreateContactResponse"/> containing a contact
        /// </returns>
        [HttpPost]
        [ProducesResponseType(typeof(GrpcDataResponse<ContactData>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)HttpStatusCode.InternalServerError)]
        public async Task<IActionResult> CreateContactAsync([FromBody][Required] CreateContactRequest request, CancellationToken cancellationToken = default)
        {
            IContactsService? client = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (client == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(CreateContactAsync));
            }

            CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);
            CreateContactResponse response = await client.CreateContactAsync(request, callContext).ConfigureAwait(false);

            return FormatDataResponse(response, nameof(CreateContactAsync));
        }

        /// <summary>
        /// Update a contact
        /// </summary>
        /// <param name="request">
        /// The <see cref="UpdateContactRequest.ContactData">ContactData</see> <br/>
        /// The <see cref="UpdateContactRequest.ClientCredentials">ClientCredentials</see> (optional)
        /// </param>
        /// <returns>
        /// A <see cref="UpdateContactResponse"/> containig a contact
        /// </returns>
        [HttpPut("{contactId}")]
        [ProducesResponseType(typeof(GrpcDataResponse<ContactData>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(NotFoundResponse), (int)HttpStatusCode.NotFound)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)HttpStatusCode.InternalServerError)]
        public async Task<IActionResult> UpdateContactAsync([FromRoute] string contactId, [FromBody][Required] UpdateContactRequest request, CancellationToken cancellationToken = default)
        {
            IContactsService? client = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (client == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(UpdateContactAsync));
            }

            request.Id = contactId;
            CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);
            UpdateContactResponse response = await client.UpdateContactAsync(request, callContext).ConfigureAwait(false);

            return FormatDataResponse(response, nameof(UpdateContactAsync));
        }

        /// <summary>
        /// Update a contact GDPR Status
        /// </summary>
        /// <param name="request">
        /// The <see cref="UpdateContactGDPRStatusRequest.ContactData">ContactData</see> <br/>
        /// The <see cref="UpdateContactGDPRStatusRequest.ClientCredentials">ClientCredentials</see> (optional)
        /// </param>
        /// <returns>
        /// A <see cref="UpdateContactGDPRStatusResponse"/> containig a contact
        /// </returns>
        [HttpPut("{contactId}/gdpr")]
        [ProducesResponseType(typeof(GrpcDataResponse<ContactData>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(NotFoundResponse), (int)HttpStatusCode.NotFound)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)HttpStatusCode.InternalServerError)]
        public async Task<IActionResult> UpdateContactGDPRStatusAsync([FromRoute] string contactId, [FromBody][Required] UpdateContactGDPRStatusRequest request, CancellationToken cancellationToken = default)
        {
            IContactsService? client = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (client == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(UpdateContactGDPRStatusAsync));
            }

            CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);
            request.Id = contactId;
            UpdateContactGDPRStatusResponse response = await client.UpdateContactGDPRStatusAsync(request, callContext).ConfigureAwait(false);

            return FormatDataResponse(response, nameof(UpdateContactGDPRStatusAsync));
        }

        /// <summary>
        /// Create a Contact Photo
        /// </summary>
        /// <param name="contactId">
        /// The <see cref="CreateContactPhotoRequest.contactId">contactid</see>
        /// </param>
        /// <param name="fileExtension">
        /// The <see cref="CreateContactPhotoRequest.fileExtension">file extension</see> 
        /// </param>
        /// <param name="cancellationToken"></param>
        /// <returns>
        /// A <see cref="CreateContactPhotoResponse"/> containig UploadUrl
        /// A <see cref="CreateContactPhotoResponse"/> containig the object name MIO
        /// </returns>
        [HttpGet("{contactId}/photo")]
        [ProducesResponseType(typeof(ObjectResponse<CreateContactPhotoResponse>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(NotFoundResponse), (int)HttpStatusCode.NotFound)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)HttpStatusCode.InternalServerError)]
        public async Task<IActionResult> CreateContactPhotoAsync([FromRoute] string contactId, [FromQuery]string fileExtension, CancellationToken cancellationToken = default)
        {
            IContactsService? client = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (client == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(CreateContactPhotoAsync));
            }

            CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);
            CreateContactPhotoRequest request = new CreateContactPhotoRequest(contactId, fileExtension);
            CreateContactPhotoResponse response = await client.CreateContactPhotoAsync(request, callContext).ConfigureAwait(false);

            return FormatResponse(response, nameof(CreateContactPhotoAsync));
        }

        /// <summary>
        /// Update a Contact photo
        /// </summary>
        /// <param name="request">
        /// The <see cref="UpdateContactPhotoRequest.ContactId">contactId</see> <br/>
        /// The <see cref="UpdateContactPhotoRequest.ClientCredentials">ClientCredentials</see> (optional)
        /// The <see cref="UpdateContactPhotoRequest.ObjectName">object name MIO</see> <br/>
        /// </param>
        /// <param name="cancellationToken"></param>
        /// <returns>
        /// A <see cref="UpdateContactPhotoResponse"/> containig a contact.
        /// </returns>
        [HttpPost("{contactId}/photo")]
        [ProducesResponseType(typeof(GrpcDataResponse<ContactData>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(NotFoundResponse), (int)HttpStatusCode.NotFound)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)HttpStatusCode.InternalServerError)]
        public async Task<IActionResult> UpdateContactPhotoAsync([FromBody][Required] UpdateContactPhotoRequest request, [FromRoute] string contactId, CancellationToken cancellationToken = default)
        {
            IContactsService? client = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (client == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(UpdateContactPhotoAsync));
            }

            CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);
            request.ContactId = contactId;
            UpdateContactPhotoResponse response = await client.UpdatecontactPhotoAsync(request, callContext).ConfigureAwait(false);

            return FormatDataResponse(response, nameof(UpdateContactPhotoAsync));
        }

        /// <summary>
        /// Delete a contact
        /// </summary>
        /// <param name="contactId">
        /// The <see cref="DeleteContactRequest"/> contact ID
        /// </param>
        /// <returns>
        /// A <see cref="DeleteContactResponse"/> containig a deleting status.
        /// </returns>
        [HttpDelete("{contactId}")]
        [ProducesResponseType(typeof(ObjectResponse<DeleteContactResponse>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(NotFoundResponse), (int)HttpStatusCode.NotFound)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)HttpStatusCode.InternalServerError)]
        public async Task<IActionResult> DeleteContactAsync([FromRoute] string contactId, CancellationToken cancellationToken = default)
        {
            IContactsService? client = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (client == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(DeleteContactAsync));
            }

            CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);
            DeleteContactRequest deleteRequest = new DeleteContactRequest(contactId);
            DeleteContactResponse response = await client.DeleteContactAsync(deleteRequest, callContext).ConfigureAwait(false);

            return FormatResponse(response, nameof(DeleteContactAsync));
        }

        /// <summary>
        /// Delete Contacts in bulk
        /// </summary>
        /// <remarks>
        /// Deletes the Contacts provided by the client.
        /// IF Contacts not found will retrive an object with Status == 0.
        /// IF Contacts where deleted will retrive an object with Status == 1.
        /// 
        /// Multiple Status can be found in the request result.
        /// </remarks>
        /// <param name="request">
        /// The <see cref="DeleteContactsListRequest.ContactId">ContactId List</see> <br/>
        /// The <see cref="DeleteContactsListRequest.ClientCredentials">ClientCredentials</see> (optional)
        /// </param>
        /// <returns>
        /// A <see cref="DeleteContactsListResponse"/> containig a list of contacts and deleting status.
        /// </returns>
        [HttpDelete]
        [ProducesResponseType(typeof(ObjectResponse<DeleteContactsListResponse>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)HttpStatusCode.InternalServerError)]
        public async Task<IActionResult> DeleteContactListAsync([FromBody][Required] DeleteContactsListRequest request, CancellationToken cancellationToken = default)
        {
            IContactsService? client = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (client == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(DeleteContactListAsync));
            }

            CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);
            DeleteContactsListResponse response = await client.DeleteContactsListAsync(request, callContext).ConfigureAwait(false);

            return FormatResponse(response, nameof(DeleteContactListAsync));
        }

        /// <summary>
        /// Get CRM data for a contact
        /// </summary>
        /// <param name="contactId">
        /// The <see cref="GetContactCRMDataRequest.Id">Contact ID</see> <br/>
        /// </param>
        /// <returns>
        /// A <see cref="GetContactCRMDataResponse"/> containing the contact's CRM data
        /// </returns>
        [HttpGet("{contactId}/crm")]
        [ProducesResponseType(typeof(ObjectResponse<GetContactCRMDataResponse>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(NotFoundResponse), (int)HttpStatusCode.NotFound)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)HttpStatusCode.InternalServerError)]
        public async Task<IActionResult> GetContactCRMDataAsync([FromRoute] string contactId, CancellationToken cancellationToken = default)
        {
            IContactsService? client = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (client == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(GetContactCRMDataAsync));
            }

            CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);
            GetContactCRMDataRequest request = new GetContactCRMDataRequest(contactId);
            GetContactCRMDataResponse response = await client.GetContactCRMDataAsync(request, callContext).ConfigureAwait(false);

            return FormatResponse(response, nameof(GetContactCRMDataAsync));
        }

        /// <summary>
        /// Get Tickets a contact
        /// </summary>
        /// <param name="contactId">
        /// The <see cref="GetContactTicketsRequest.Id">contactId</see>
        /// </param>
        /// <param name="pagedData">
        /// The <see cref="GrpcPagedRequest.Offset">Offset</see> - specifies starting the point for pagination.
        /// The <see cref="GrpcPagedRequest.Limit">Limit</see> - defines the maximum number of items to return.
        /// </param>
        /// <returns>
        /// A <see cref="GetContactTicketsResponse"/> containing a list of tickets.
        /// </returns>
        [HttpGet("{contactId}/tickets")]
        [ProducesResponseType(typeof(GrpcPagedListResponse<TicketData>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(NotFoundResponse), (int)HttpStatusCode.NotFound)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)HttpStatusCode.InternalServerError)]
        public async Task<IActionResult> GetContactTicketsAsync([FromRoute] string contactId, [FromQuery] GrpcPagedRequest pagedData, CancellationToken cancellationToken = default)
        {
            IContactsService? client = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (client == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(GetContactTicketsAsync));
            }

            CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);
            GetContactTicketsRequest request = new GetContactTicketsRequest(contactId, pagedData);
            GetContactTicketsResponse response = await client.GetContactTicketsAsync(request, callContext).ConfigureAwait(false);

            return FormatPagedListResponse(response, nameof(GetContactTicketsAsync));
        }

        /// <summary>
        /// Update Contacts in bulk
        /// </summary>
        /// <remarks>
        /// Updates a list of Contact given a csv file.
        /// </remarks>
        /// <param name="webRequest">
        /// The <see cref="UpdateContactsWebRequest.ContactCSV">.csv file</see> <br/>
        /// </param>
        /// <returns>
        /// A <see cref="UploadContactsResponse"/> containig list of contact list with results.
        /// </returns>
        [HttpPost("upload")]
        [ProducesResponseType(typeof(ObjectResponse<UploadContactsResponse>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(NotFoundResponse), (int)HttpStatusCode.NotFound)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)HttpStatusCode.InternalServerError)]
        public async Task<IActionResult> UploadContactsAsync([FromForm] UpdateContactsWebRequest webRequest, CancellationToken cancellationToken = default)
        {
            using (StreamReader reader = new StreamReader(webRequest.ContactCSV.OpenReadStream()))
            {
                string requestCSVBody = await reader.ReadToEndAsync().ConfigureAwait(false);

                IContactsService? client = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
                if (client == null)
                {
                    return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(UploadContactsAsync));
                }

                CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);
                UploadContactsRequest request = new UploadContactsRequest(requestCSVBody);
                UploadContactsResponse response = await client.UploadContactsAsync(request, callContext).ConfigureAwait(false);

                return FormatResponse(response, nameof(UploadContactsAsync));
            }
        }
        /// <summary>
        /// Updates a contact phone number
        /// </summary>
        /// <remarks>
        /// This endpoint updates a contact phone number.
        /// 
        /// the contact's phone number will be replaced by the one provided in the <see cref="UpdateContactPhoneNumberRequest.PhoneNumber">request object</see>.
        /// 
        /// With this call, the contact will be pseudonymized.
        /// The contact information will be deleted,
        /// and search indexes will be adjusted to match the new phone number.
        /// 
        /// </remarks>  
        /// <param name="contactId">
        /// The <see cref="UpdateContactPhoneNumberRequest.ContactId"> contact ID </see> <br/>
        /// </param>
        /// <param name="request">
        /// The <see cref="UpdateContactPhoneNumberRequest.PhoneNumber"> new phone number </see> <br/>
        /// </param>
        /// <returns>
        /// A <see cref="UpdateContactPhoneNumberResponse"/> containig a contact with the new updated phone number and pseudonymization information.
        /// </returns>
        [HttpPost("{contactId}/phonenumber")]
        [ProducesResponseType(typeof(ObjectResponse<ContactData>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(NotFoundResponse), (int)HttpStatusCode.NotFound)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)HttpStatusCode.InternalServerError)]
        public async Task<IActionResult> UpdateContactPhoneNumberAsync([FromRoute] string contactId, [FromBody]UpdateContactPhoneNumberRequest request, CancellationToken cancellationToken = default)
        {
            IContactsService? client = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (client == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(UpdateContactPhoneNumberAsync));
            }

            CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);
            request.ContactId = contactId;
            UpdateContactPhoneNumberResponse response = await client.UpdateContactPhoneNumberAsync(request, callContext).ConfigureAwait(false);

            return FormatDataResponse(response, nameof(UpdateContactPhoneNumberAsync));
        }

        /// <summary>
        /// Get a collection of Contact Titles and apply pagination.
        /// </summary>
        /// <param name="pagedData">
        /// The <see cref="GrpcPagedRequest"/> containing the pagination params:
        /// <br/> - <see cref="GrpcPagedRequest.Offset">Offset</see> - specifies starting the point for pagination.
        /// <br/> - <see cref="GrpcPagedRequest.Limit">Limit</see> - defines the maximum number of items to return.
        /// </param>
        /// <returns>
        /// A <see cref="PagedListResponse{String}"/> containing a paginated collection of Contact Titles.
        /// </returns>
        [HttpGet("title")]
        [ProducesResponseType(typeof(PagedListResponse<string>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(NotFoundResponse), (int)HttpStatusCode.NotFound)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)HttpStatusCode.InternalServerError)]
        public async Task<IActionResult> GetcontactTitlesAsync([FromQuery] GrpcPagedRequest pagedData, CancellationToken cancellationToken = default)
        {
            IContactsService? client = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (client == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(GetcontactTitlesAsync));
            }

            CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);
            GetContactTitleRequest request = new GetContactTitleRequest(pagedData);
            GetContactTitleResponse response = await client.GetcontactTitlesAsync(request, callContext).ConfigureAwait(false);

            return FormatPagedListResponse(response, nameof(GetcontactTitlesAsync));
        }

        /// <summary>
        /// Search a collection of contacts by contact data.
        /// </summary>
        /// <param name="request">
        /// The <see cref="SearchContactsRequest"/> containing the search params:
        /// <br/> - <see cref="SearchContactsRequest.ContactData">Contact Data</see>.
        /// </param>
        /// <returns>
        /// A <see cref="PagedListResponse{ContactData}"/> containing a paginated collection of contacts.
        /// </returns>
        [HttpPost("search")]
        [ProducesResponseType(typeof(PagedListResponse<ContactData>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(NotFoundResponse), (int)HttpStatusCode.NotFound)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)HttpStatusCode.InternalServerError)]
        public async Task<IActionResult> SearchContactsAsync([FromBody] SearchContactsRequest request, [FromQuery] GrpcPagedRequest pagedData, CancellationToken cancellationToken = default)
        {
            IContactsService? client = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (client == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(SearchContactsAsync));
            }

            CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);
            request.PagedData = pagedData;
            SearchContactsResponse response = await client.SearchContactsAsync(request, callContext).ConfigureAwait(false);

            return FormatPagedListResponse(response, nameof(SearchContactsAsync));
        }

        /// <summary>
        /// Get contacts by phone number.
        /// </summary>
        /// <param name="request">
        /// The <see cref="GetContactsByPhoneRequest"/> containing the phone number.
        /// </param>
        /// <returns>
        /// A <see cref="GetContactsByPhoneResponse"/> containing the matching contacts.
        /// </returns>
        [HttpGet("search/{phoneNumber}")]
        [ProducesResponseType(typeof(ListResponse<GetContactsByPhoneResponse>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(UnauthorizedResponse), (int)HttpStatusCode.Unauthorized)]
        [ProducesResponseType(typeof(NotFoundResponse), (int)HttpStatusCode.NotFound)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)HttpStatusCode.InternalServerError)]
        public async Task<IActionResult> GetContactsByPhone([FromRoute] GetContactsByPhoneRequest request, CancellationToken cancellationToken = default)
        {
            IContactsService? client = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (client == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(GetContactsByPhone));
            }

            CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);
            
            GetContactsByPhoneResponse response = await client.GetContactsByPhoneAsync(request, callContext).ConfigureAwait(false);
            
            return response.Error == null
                ? FormatResponse(response, nameof(GetContactsByPhone))
                : FormatResponse((ApiError)response.Error);
        }

        /// <summary>
        /// Get Unknown contact for channel type.
        /// </summary>
        /// <returns>
        /// A <see cref="GetOrCreateUnknownContactResponse"/> containing a contact.
        /// </returns>
        [HttpPost("unknowncontact")]
        [ProducesResponseType(typeof(GrpcDataResponse<ContactData>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(UnauthorizedResponse), (int)HttpStatusCode.Unauthorized)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)HttpStatusCode.InternalServerError)]
        public async Task<IActionResult> CreateUnknownContactAsync([FromBody] GetOrCreateUnknownContactRequest request, CancellationToken cancellationToken = default)
        {
            IContactsService? client = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (client == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(CreateUnknownContactAsync));
            }

            CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);

            GetOrCreateUnknownContactResponse response = await client.GetOrCreateUnknownContactAsync(request, callContext).ConfigureAwait(false);

            return FormatDataResponse(response, nameof(CreateUnknownContactAsync));
        }

        
        /// <summary>
        /// Get contacts by ids.
        /// </summary>
        /// <param name="request">
        /// The <see cref="GetContactsRequest.ContactIds">Contact IDs</see>
        /// </param>
        /// <returns>
        /// A <see cref="GetContactsResponse"/> containing the contacts.
        /// </returns>
        [HttpPost("contactIds")]
        [ProducesResponseType(typeof(ListResponse<ContactData>), (int)HttpStatusCode.OK)]
        [ProducesResponseType(typeof(UnauthorizedResponse), (int)HttpStatusCode.Unauthorized)]
        [ProducesResponseType(typeof(ServiceNotAvaliableResponse), (int)HttpStatusCode.InternalServerError)]
        public async Task<IActionResult> GetContactsByIdsAsync([FromBody] GetContactsRequest request, CancellationToken cancellationToken = default)
        {
            IContactsService? client = await _contactServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
            if (client == null)
            {
                return FormatResponse(new ServiceNotAvaliableResponse(nameof(IContactsService)), nameof(GetContactsByIdsAsync));
            }

            CallContext callContext = ConfigureCallContext(_requestData, cancellationToken);
            GetContactsResponse response = await client.GetContactsAsync(request, callContext).ConfigureAwait(false);


            return response.Error != null
                ? FormatResponse((ApiError)response.Error)
                : FormatListResponse(response, nameof(GetContactsByIdsAsync));
        }
    }
}

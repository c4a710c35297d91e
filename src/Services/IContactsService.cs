/*
 * Declares the code-first gRPC contract for contacts, for use by protobuf-net.Grpc. It covers
 * reads and searches, writes and deletes, photos, bulk upload, CRM data, tickets and mobile views.
 * Each method takes one request message and an optional call context and returns a single response
 * task. No method streams, and none depends on another's state. The message types come from the
 * contacts models namespace and from its v2 namespace.
 */
using System.ServiceModel;
using ProtoBuf.Grpc;
using CYVITIX.Directory.Contract.Models.Contacts;
using CYVITIX.Directory.Contract.Models.Contacts.v2;

namespace CYVITIX.Directory.Contract.Services;

[ServiceContract]
public interface IContactsService
{
    [OperationContract]
    Task<GetAllContactsResponse> GetAllContactsAsync(GetAllContactsRequest request, CallContext context = default);

    [OperationContract]
    Task<GetContactResponse> GetContactAsync(GetContactRequest request, CallContext context = default);

    /// <summary>
    /// This plural call has its own request and response types, separate from the single-contact
    /// read above, so the two can change independently.
    /// </summary>
    [OperationContract]
    Task<GetContactsResponse> GetContactsAsync(GetContactsRequest request, CallContext context = default);

    [OperationContract]
    Task<CreateContactResponse> CreateContactAsync(CreateContactRequest request, CallContext context = default);

    [OperationContract]
    Task<UpdateContactResponse> UpdateContactAsync(UpdateContactRequest request, CallContext context = default);

    [OperationContract]
    Task<UpdateContactGDPRStatusResponse> UpdateContactGDPRStatusAsync(
        UpdateContactGDPRStatusRequest request,
        CallContext context = default
    );

    [OperationContract]
    Task<DeleteContactResponse> DeleteContactAsync(DeleteContactRequest request, CallContext context = default);

    /// <summary>
    /// Deleting a list is a separate operation with its own messages, not repeated calls to the
    /// single delete.
    /// </summary>
    [OperationContract]
    Task<DeleteContactsListResponse> DeleteContactsListAsync(
        DeleteContactsListRequest request,
        CallContext context = default
    );

    [OperationContract]
    Task<GetContactCRMDataResponse> GetContactCRMDataAsync(
        GetContactCRMDataRequest request,
        CallContext context = default
    );

    [OperationContract]
    Task<CreateContactPhotoResponse> CreateContactPhotoAsync(
        CreateContactPhotoRequest request,
        CallContext context = default
    );

    /// <summary>
    /// The operation name comes from the method name exactly as written, including its lowercase
    /// letter, so client and server must use this spelling.
    /// </summary>
    [OperationContract]
    Task<UpdateContactPhotoResponse> UpdatecontactPhotoAsync(
        UpdateContactPhotoRequest request,
        CallContext context = default
    );

    /// <summary>
    /// The upload is unary: the signature uses no stream type, so all of the contacts arrive in one
    /// request message and get one response.
    /// </summary>
    [OperationContract]
    Task<UploadContactsResponse> UploadContactsAsync(UploadContactsRequest request, CallContext context = default);

    [OperationContract]
    Task<GetContactTicketsResponse> GetContactTicketsAsync(
        GetContactTicketsRequest request,
        CallContext context = default
    );

    [OperationContract]
    Task<SearchContactsResponse> SearchContactsAsync(SearchContactsRequest request, CallContext context = default);

    [OperationContract]
    Task<UpdateContactPhoneNumberResponse> UpdateContactPhoneNumberAsync(
        UpdateContactPhoneNumberRequest request,
        CallContext context = default
    );

    /// <summary>
    /// As with the photo update, this exact spelling, including its casing, forms the operation
    /// name that callers must match.
    /// </summary>
    [OperationContract]
    Task<GetContactTitleResponse> GetcontactTitlesAsync(GetContactTitleRequest request, CallContext context = default);

    /// <summary>
    /// Phone lookups here return contacts, and the return type is a single response message that
    /// holds whatever the server matches.
    /// </summary>
    [OperationContract]
    Task<GetContactsByPhoneResponse> GetContactsByPhoneAsync(
        GetContactsByPhoneRequest request,
        CallContext context = default
    );

    [OperationContract]
    Task<GetOrCreateUnknownContactResponse> GetOrCreateUnknownContactAsync(
        GetOrCreateUnknownContactRequest request,
        CallContext context = default
    );

    /// <summary>
    /// The mobile list and detail calls use their own message types rather than reusing the general
    /// read messages.
    /// </summary>
    [OperationContract]
    Task<GetMobileContactListResponse> GetMobileContactListAsync(
        GetMobileContactListRequest request,
        CallContext context = default
    );

    [OperationContract]
    Task<GetMobileContactDetailResponse> GetMobileContactDetailAsync(
        GetMobileContactDetailRequest request,
        CallContext context = default
    );

    [OperationContract]
    Task<UpdateContactSettingsResponse> UpdateContactSettingsAsync(
        UpdateContactSettingsRequest request,
        CallContext context = default
    );
}

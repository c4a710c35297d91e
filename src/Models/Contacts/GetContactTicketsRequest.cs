/*
 * Asks for one page of a contact's tickets.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models.Request;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class GetContactTicketsRequest
{
    public GetContactTicketsRequest(string contactId, GrpcPagedRequest pagedData)
    {
        ContactId = contactId;
        PagedData = pagedData;
    }

    /// <summary>
    /// The protected constructor starts ContactId empty and PagedData as a new GrpcPagedRequest;
    /// the public one stores both arguments unchanged, null included.
    /// </summary>
    protected GetContactTicketsRequest()
    {
        ContactId = string.Empty;
        PagedData = new GrpcPagedRequest();
    }

    [DataMember(Order = 1)] public string ContactId { get; set; }

    [DataMember(Order = 2)] public GrpcPagedRequest PagedData { get; set; }
}

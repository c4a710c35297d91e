/*
 * Returns the contacts for a set of ids, or an error.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class GetContactsResponse : GrpcListResponse<ContactData>
{
    /// <summary>
    /// The error path fills Data with an empty array so the list is not null there.
    /// </summary>
    public GetContactsResponse(GrpcError error)
    {
        Error = error;
        Data = Array.Empty<ContactData>();
    }

    /// <summary>
    /// Error is set to null explicitly on both the success and the parameterless paths.
    /// </summary>
    public GetContactsResponse(ContactData[] data)
    {
        Data = data;
        Error = null;
    }

    public GetContactsResponse()
    {
        Error = null;
        Data = Array.Empty<ContactData>();
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public override ContactData[] Data { get; set; }
}

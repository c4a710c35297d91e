/*
 * Wraps a single ContactData or an error, each from its own constructor, with the unused member
 * left null.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class GetContactResponse : GrpcDataResponse<ContactData>
{
    public GetContactResponse(GrpcError error)
    {
        Error = error;
    }

    public GetContactResponse(ContactData data)
    {
        Data = data;
    }

    protected GetContactResponse()
    {
    }

    /// <summary>
    /// JsonIgnore removes Error from JSON output, while DataMember keeps it as member 1.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public override ContactData Data { get; set; }
}

/*
 * Returns the contacts matching a phone number, or an error; the error and parameterless
 * constructors set Data to an empty array.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class GetContactsByPhoneResponse : GrpcDataResponse<ContactData[]>
{
    public GetContactsByPhoneResponse(GrpcError error)
    {
        Error = error;
        Data = Array.Empty<ContactData>();
    }

    public GetContactsByPhoneResponse(ContactData[] data)
    {
        Data = data;
    }

    public GetContactsByPhoneResponse()
    {
        Data = Array.Empty<ContactData>();
    }

    /// <summary>
    /// Here Data is member 1 and Error member 2, the reverse of the sibling responses, so both ends
    /// must agree on this numbering.
    /// </summary>
    [DataMember(Order = 1)]
    public override ContactData[] Data { get; set; }

    [JsonIgnore]
    [DataMember(Order = 2)]
    public override GrpcError Error { get; set; }
}

/*
 * Wraps a created ContactData or an error, each set by its own constructor; the protected
 * constructor leaves both null.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class CreateContactResponse : GrpcDataResponse<ContactData>
{
    public CreateContactResponse(GrpcError error)
    {
        Error = error;
    }

    public CreateContactResponse(ContactData data)
    {
        Data = data;
    }

    protected CreateContactResponse()
    {
    }

    /// <summary>
    /// Overriding Error lets this type mark it JsonIgnore and give it DataMember order 1.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public override ContactData Data { get; set; }
}

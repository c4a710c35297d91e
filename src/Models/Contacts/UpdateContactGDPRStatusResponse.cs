/*
 * Response that returns the updated ContactData or a GrpcError, each set by its own constructor.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class UpdateContactGDPRStatusResponse : GrpcDataResponse<ContactData>
{
    public UpdateContactGDPRStatusResponse(GrpcError error)
    {
        Error = error;
    }

    public UpdateContactGDPRStatusResponse(ContactData contact)
    {
        Data = contact;
    }

    /// <summary>
    /// Because it is protected, outside code has to pick either the error constructor or the
    /// contact constructor.
    /// </summary>
    protected UpdateContactGDPRStatusResponse()
    {
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; } = default!;

    /// <summary>
    /// Declared nullable, so a response built only with an error is allowed to have no Data.
    /// </summary>
    [DataMember(Order = 2)]
    public override ContactData? Data { get; set; }
}

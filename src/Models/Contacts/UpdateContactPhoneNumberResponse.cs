/*
 * Response that returns the updated ContactData or a GrpcError, each set by its own constructor.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class UpdateContactPhoneNumberResponse : GrpcDataResponse<ContactData>
{
    /// <summary>
    /// Sets only Error; Data keeps its default.
    /// </summary>
    public UpdateContactPhoneNumberResponse(GrpcError error)
    {
        Error = error;
    }
    
    public UpdateContactPhoneNumberResponse(ContactData contact)
    {
        Data = contact;
    }

    protected UpdateContactPhoneNumberResponse()
    {
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; } = default!;

    /// <summary>
    /// default! makes Data start null despite its non-nullable type, and the error constructor does
    /// not change that.
    /// </summary>
    [DataMember(Order = 2)]
    public override ContactData Data { get; set; } = default!;
}

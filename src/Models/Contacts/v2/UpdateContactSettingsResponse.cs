/*
 * Response that returns the contact's updated ContactDetailData or a GrpcError, each set by its
 * own constructor.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Contacts.v2;

[DataContract]
public class UpdateContactSettingsResponse : GrpcDataResponse<ContactDetailData>
{
    public UpdateContactSettingsResponse(GrpcError error)
    {
        Error = error;
    }

    public UpdateContactSettingsResponse(ContactDetailData data)
    {
        Data = data;
    }

    protected UpdateContactSettingsResponse()
    {
    }

    /// <summary>
    /// Hidden from JSON output but still serialized through the data contract.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; } = default!;

    [DataMember(Order = 2)]
    public override ContactDetailData Data { get; set; } = default!;
}

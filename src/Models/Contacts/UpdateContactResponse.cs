/*
 * Wraps the result of a contact update as either a GrpcError or the updated ContactData, and each
 * public constructor sets one of the two.
 */
using System.Text.Json.Serialization;
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class UpdateContactResponse : GrpcDataResponse<ContactData> {
    public UpdateContactResponse(GrpcError error) {
        Error = error;
    }

    public UpdateContactResponse(ContactData contact) : this() {
        Data = contact;
    }

    /// <summary>
    /// The contact constructor chains through this protected constructor.
    /// </summary>
    protected UpdateContactResponse() {
    }

    /// <summary>
    /// Hidden from JSON, so JSON clients see only Data.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public override ContactData Data { get; set; }
}

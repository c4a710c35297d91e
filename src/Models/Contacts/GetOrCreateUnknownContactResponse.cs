/*
 * Single-contact response that holds either a ContactData or a GrpcError, each set by its own
 * constructor. The parameterless constructor assigns neither.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class GetOrCreateUnknownContactResponse : GrpcDataResponse<ContactData>
{
    /// <summary>
    /// Sets only Error and does not assign Data.
    /// </summary>
    public GetOrCreateUnknownContactResponse(GrpcError error)
    {
        Error = error;
    }
    
    public GetOrCreateUnknownContactResponse(ContactData data)
    {
        Data = data;
    }
    
    public GetOrCreateUnknownContactResponse()
    {
        
    }
    
    /// <summary>
    /// Hidden from JSON output but still serialized through the data contract.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; } = default!;
    
    [DataMember(Order = 2)]
    public override ContactData Data { get; set; }

}

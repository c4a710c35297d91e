/*
 * Returns a document's custom field values as a string-to-string map, or an error; each
 * constructor sets one and leaves the other null.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.CustomField;

[DataContract]
public class GetCustomFieldsDataResponse : GrpcDataResponse<Dictionary<string, string>>
{
    public GetCustomFieldsDataResponse(Dictionary<string, string> data) => Data = data;

    public GetCustomFieldsDataResponse(GrpcError error) => Error = error;

    protected GetCustomFieldsDataResponse()
    {
    }

    /// <summary>
    /// JsonIgnore hides Error from JSON, while DataMember keeps it as member 1.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public override Dictionary<string, string> Data { get; set; }
}

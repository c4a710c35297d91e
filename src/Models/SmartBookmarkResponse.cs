/*
 * Wraps either an error or smart bookmark result data in a gRPC data response. Each non-default
 * constructor fills only one of the two.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models;

[DataContract]
public class SmartBookmarkResponse : GrpcDataResponse<SmartBookmarkResponseData>
{
    public SmartBookmarkResponse(GrpcError error)
    {
        Error = error;
    }

    public SmartBookmarkResponse(SmartBookmarkResponseData data)
    {
        Data = data;
    }

    public SmartBookmarkResponse() { }

    /// <summary>
    /// JSON output omits the error, while the data-contract serializer still writes it first.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public override SmartBookmarkResponseData Data { get; set; }
}

/*
 * Wraps either an error or answer data in a gRPC data response. Each non-default constructor sets
 * only one of the two and leaves the other null.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models;

[DataContract]
public class QuestionAnswerResponse : GrpcDataResponse<QuestionAnswerResponseData>
{
    public QuestionAnswerResponse(GrpcError error)
    {
        Error = error;
    }

    public QuestionAnswerResponse(QuestionAnswerResponseData data)
    {
        Data = data;
    }

    public QuestionAnswerResponse() { }

    /// <summary>
    /// Left out of System.Text.Json output, but still written by the data-contract serializer as
    /// member 1.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public override QuestionAnswerResponseData Data { get; set; }
}

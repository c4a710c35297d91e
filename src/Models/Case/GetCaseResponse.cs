/*
 * Wraps either one case's data or an error. Each constructor fills only its own field, so the
 * other stays null.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Case
{
    [DataContract]
    public class GetCaseResponse : GrpcDataResponse<CrmCaseData>
    {
        /// <summary>
        /// Error is sent as gRPC field 1 but never written to JSON.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }

        [DataMember(Order = 2)]
        public override CrmCaseData Data { get; set; }
        public GetCaseResponse(GrpcError error)
        {
            Error = error;
        }

        public GetCaseResponse(CrmCaseData data)
        {
            Data = data;
        }
        /// <summary>
        /// Unlike the account responses, this parameterless constructor is public, and it leaves
        /// both fields null.
        /// </summary>
        public GetCaseResponse() { }
    }
}

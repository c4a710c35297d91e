/*
 * Reports a case deletion either as an error or as an IsDeleted flag. Each public constructor sets
 * only its own field and leaves the other at its default.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Case
{
    [DataContract]
    public class DeleteCaseResponse : GrpcResponse
    {
        /// <summary>
        /// Error travels over gRPC as field 1 but is left out of JSON output.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }

        [DataMember(Order = 2)]
        public bool IsDeleted { get; set; }

        public DeleteCaseResponse(GrpcError error)
        {
            Error = error;
        }
        public DeleteCaseResponse(bool isDeleted)
        {
            IsDeleted = isDeleted;
        }
        protected DeleteCaseResponse() { }
    }
}

/*
 * Reports the outcome of a contact upload. It carries only an optional GrpcError and has no data
 * payload.
 */
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts {
    [DataContract]
    public class UploadContactsResponse : GrpcResponse {
        public UploadContactsResponse(GrpcError error) {
            Error = error;
        }

        /// <summary>
        /// Leaves Error unset.
        /// </summary>
        public UploadContactsResponse() {
        }

        /// <summary>
        /// JsonIgnore keeps Error out of JSON, so only the data-contract path carries it.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }
    }
}

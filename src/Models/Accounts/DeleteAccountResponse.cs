/*
 * Reports an account deletion as an error or an IsDeleted flag. It has the same shape and field
 * numbers as the case deletion response.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;
using System.Text.Json.Serialization;

namespace CYVITIX.Directory.Contract.Models.Accounts
{
    [DataContract]
    public class DeleteAccountResponse : GrpcResponse
    {
        /// <summary>
        /// Carried as gRPC field 1 but excluded from JSON.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }

        [DataMember(Order = 2)]
        public bool IsDeleted { get; set; }

        public DeleteAccountResponse(GrpcError error) {
            Error = error;
        }

        public DeleteAccountResponse(bool isDeleted) {
            IsDeleted = isDeleted;
        }

        protected DeleteAccountResponse() { }
    }
}

/*
 * Returns the updated account or an error. Each public constructor sets one field and leaves the
 * other null.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;
using System.Text.Json.Serialization;

namespace CYVITIX.Directory.Contract.Models.Accounts
{
    [DataContract]
    public class UpdateAccountResponse : GrpcDataResponse<AccountData>
    {
        /// <summary>
        /// Included in gRPC as field 1, omitted from JSON.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }

        [DataMember(Order = 2)]
        public override AccountData Data { get; set; }

        public UpdateAccountResponse(GrpcError error)
        {
            Error = error;
        }

        public UpdateAccountResponse(AccountData data)
        {
            Data = data;
        }

        /// <summary>
        /// Protected, so outside code uses one of the two constructors.
        /// </summary>
        protected UpdateAccountResponse() { }
    }
}

/*
 * Returns one account or an error. The error constructor leaves Data null, and the data
 * constructor leaves Error null.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;
using System.Text.Json.Serialization;

namespace CYVITIX.Directory.Contract.Models.Accounts
{
    [DataContract]
    public class GetAccountResponse : GrpcDataResponse<AccountData>
    {
        /// <summary>
        /// Present in gRPC as field 1, never in JSON output.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }

        [DataMember(Order = 2)]
        public override AccountData Data { get; set; }

        public GetAccountResponse(GrpcError error)
        {
            Error = error;
        }

        public GetAccountResponse(AccountData data)
        {
            Data = data;
        }

        /// <summary>
        /// Protected, so outside code goes through the two meaningful constructors.
        /// </summary>
        protected GetAccountResponse() { }
    }
}

/*
 * Returns the created account or an error. Each public constructor sets one field and leaves the
 * other null.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;
using System.Text.Json.Serialization;

namespace CYVITIX.Directory.Contract.Models.Accounts
{
    [DataContract]
    public class CreateAccountResponse : GrpcDataResponse<AccountData>
    {
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }

        [DataMember(Order = 2)]
        public override AccountData Data { get; set; }

        public CreateAccountResponse(GrpcError error)
        {
            Error = error;
        }

        public CreateAccountResponse(AccountData data)
        {
            Data = data;
        }
        /// <summary>
        /// Protected, so code outside the type hierarchy must use the error or data constructor.
        /// </summary>
        protected CreateAccountResponse() { }
    }
}

/*
 * Identifies the account to read. Id defaults to empty, and the public constructor sets it from
 * the route value.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Accounts
{
    [DataContract]
    public class GetAccountRequest
    {
        [DataMember(Order = 1)]
        public string Id { get; set; } = string.Empty;

        public GetAccountRequest(string id)
        {
            Id = id;
        }

        protected GetAccountRequest() { }
    }
}

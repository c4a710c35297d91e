/*
 * Names the account to delete, built from the route id; the protected constructor falls back to an
 * empty Id.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Accounts
{
    [DataContract]
    public class DeleteAccountRequest
    {
        [DataMember(Order = 1)]
        public string Id { get; set; }

        public DeleteAccountRequest(string id) {
            Id = id;
        }

        protected DeleteAccountRequest() {
            Id = string.Empty;
        }
    }
}

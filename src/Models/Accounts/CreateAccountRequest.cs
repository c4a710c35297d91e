/*
 * Carries the fields for a new account and has no Id field, so the request names no identity. The
 * controller passes it to the service unchanged from the POST body.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Accounts
{
    [DataContract]
    public class CreateAccountRequest
    {
        [DataMember(Order = 1)]
        public string? RemoteId { get; set; }

        /// <summary>
        /// Name alone defaults to empty rather than null.
        /// </summary>
        [DataMember(Order = 2)]
        public string Name { get; set; } = string.Empty;

        [DataMember(Order = 3)]
        public string? Phone { get; set; }

        [DataMember(Order = 4)]
        public AddressInformationData? AddressInformation { get; set; }

        [DataMember(Order = 5)]
        public string? WebSite { get; set; }

        [DataMember(Order = 6)]
        public string? Industry { get; set; }

        [DataMember(Order = 7)]
        public string? OwnerUserId { get; set; }

    }
}

/*
 * Carries the new values for an account. The controller fills Id from the route after binding the
 * body.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CYVITIX.Directory.Contract.Models.Accounts
{
    [DataContract]
    public class UpdateAccountRequest
    {
        /// <summary>
        /// JsonIgnore keeps Id out of the JSON body, so a client cannot set it there. It still
        /// reaches the service over gRPC as field 1.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public string Id { get; set; } = string.Empty;

        [DataMember(Order = 2)]
        public string? RemoteId { get; set; }

        [DataMember(Order = 3)]
        public string Name { get; set; } = string.Empty;

        [DataMember(Order = 4)]
        public string? Phone { get; set; }

        [DataMember(Order = 5)]
        public AddressInformationData? AddressInformation { get; set; }

        [DataMember(Order = 6)]
        public string? WebSite { get; set; }

        [DataMember(Order = 7)]
        public string? Industry { get; set; }

        [DataMember(Order = 8)]
        public string? OwnerUserId { get; set; }
    }
}

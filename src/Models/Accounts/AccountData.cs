/*
 * Describes one account as the account service returns it: identity, contact details, owner, and
 * aggregate case and opportunity figures.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Accounts
{
    [DataContract]
    public class AccountData
    {
        /// <summary>
        /// Id has no initializer, so it is null until assigned, whereas Name defaults to empty.
        /// </summary>
        [DataMember(Order = 1)]
        public string Id { get; set; }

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
        public string? OwnerUserId { get; set; }

        /// <summary>
        /// The count and amount fields are nullable, so an unset figure stays null and can be told
        /// apart from a real zero.
        /// </summary>
        [DataMember(Order = 8)]
        public int? OpenCaseCount { get; set; }

        [DataMember(Order = 9)]
        public int? CloseCaseCount { get; set; }

        [DataMember(Order = 10)]
        public int? OpenOpportunityCount { get; set; }

        [DataMember(Order = 11)]
        public int? CloseOpportunityCount { get; set; }

        /// <summary>
        /// Amounts use decimal, which avoids binary floating-point rounding.
        /// </summary>
        [DataMember(Order = 12)]
        public decimal? OpenOpportunityAmount { get; set; }

        [DataMember(Order = 13)]
        public decimal? CloseOpportunityAmount { get; set; }
    }
}

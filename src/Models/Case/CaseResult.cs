/*
 * Describes one case as returned to callers, with its identifiers, text, owner, timestamps,
 * display names, the CrmCaseData item and custom fields, each at a fixed data-contract order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Case {
    [DataContract]
    public class CaseResult {
        /// <summary>
        /// Id has no initializer, so it is null unless set, unlike the string fields below, which
        /// default to empty strings.
        /// </summary>
        [DataMember(Order = 1)]
        public string Id { get; set; }

        [DataMember(Order = 2)]
        public string RemoteId { get; set; } = string.Empty;

        [DataMember(Order = 3)]
        public string Name { get; set; } = string.Empty;

        [DataMember(Order = 4)]
        public string Description { get; set; } = string.Empty;

        [DataMember(Order = 5)]
        public string OwnerId { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to DateTime.MinValue when never assigned.
        /// </summary>
        [DataMember(Order = 6)]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Nullable, so it can be absent, unlike CreatedDate.
        /// </summary>
        [DataMember(Order = 7)]
        public DateTime? LastModifiedDate { get; set; }

        [DataMember(Order = 8)]
        public string AccountName { get; set; } = string.Empty;
        [DataMember(Order = 9)]
        public string OwnerName { get; set; } = string.Empty;

        [DataMember(Order = 10)]
        public string ContactName { get; set; } = string.Empty;

        [DataMember(Order = 11)]
        public CrmCaseData Item { get; set; }

        /// <summary>
        /// Null unless assigned, so check it before reading keys.
        /// </summary>
        [DataMember(Order = 12)]
        public Dictionary<string, string> CustomField { get; set; }
    }
}

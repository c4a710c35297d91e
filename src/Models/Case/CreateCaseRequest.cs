/*
 * Holds the input for creating a case for a contact, with optional account linking, custom field
 * data and call or action references. Required marks ContactId, Description and Subject for model
 * validation.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Case {
    [DataContract]
    public class CreateCaseRequest {
        [DataMember(Order = 1)]
        [Required]
        public string ContactId { get; set; }

        [DataMember(Order = 2)]
        public string AccountId { get; set; }

        /// <summary>
        /// Defaults to false when omitted.
        /// </summary>
        [DataMember(Order = 3)]
        public bool LinkToAccount { get; set; }

        [DataMember(Order = 4)]
        [Required]
        public string Description { get; set; }

        [DataMember(Order = 5)]
        [Required]
        public string Subject { get; set; }

        [DataMember(Order = 6)]
        public Dictionary<string, string> CustomFieldData { get; set; }

        /// <summary>
        /// CallRecordId and ActionId are optional and stay null when not sent.
        /// </summary>
        [DataMember(Order = 7)]
        public string CallRecordId { get; set; }
        
        [DataMember(Order = 8)]
        public string ActionId { get; set; }
    }
}

/*
 * Carries a full case update that includes the target CaseId, with every field nullable. Compared
 * with UpdateCaseRequest, it adds CaseId and numbers its fields in a different order.
 */

using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Case
{
    [DataContract]
    public class UpdateCaseCommandRequest
    {
        /// <summary>
        /// The only field that says which case changes.
        /// </summary>
        [DataMember(Order = 1)]
        public string? CaseId { get; set; }

        [DataMember(Order = 2)]
        public string? ContactId { get; set; }

        [DataMember(Order = 3)]
        public string? AccountId { get; set; }

        [DataMember(Order = 4)]
        public string? OwnerId { get; set; }

        [DataMember(Order = 5)]
        public string? Description { get; set; }

        [DataMember(Order = 6)]
        public string? Subject { get; set; }

        [DataMember(Order = 7)]
        public string? Priority { get; set; }

    }
}

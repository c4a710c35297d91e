/*
 * Holds the body fields of a case update but no identifier. Description and Subject are marked
 * Required for data-annotation validation.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace CYVITIX.Directory.Contract.Models.Case
{
    [DataContract]
    public class UpdateCaseRequest
    {
        [DataMember(Order = 1)]
        public string? ContactId { get; set; }

        [DataMember(Order = 2)]
        public string? AccountId { get; set; }

		[DataMember(Order = 3)]
		[Required]
		public string Description { get; set; }

		[DataMember(Order = 4)]
		[Required]
		public string Subject { get; set; }

		/// <summary>
		/// Order 5 here is OwnerId, whereas UpdateCaseCommandRequest puts Description at 5, so the
		/// two types are not interchangeable on the wire.
		/// </summary>
		[DataMember(Order = 5)]
        public string? OwnerId { get; set; }

        [DataMember(Order = 6)]
        public string? Priority { get; set; }
    }
}

/*
 * Carries one support case's core fields. Each DataMember order acts as the protobuf-net wire
 * field number, so changing an order breaks compatibility with data already serialized.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Case
{
    [DataContract]
    public class CrmCaseData
    {
        [DataMember(Order = 1)]
        public string? ContactId { get; set; }
        
        [DataMember(Order = 2)]
        public string? AccountId { get; set; }
        
        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        [DataMember(Order = 3)]
        public string Subject { get; set; } = string.Empty;
        
        [DataMember(Order = 4)]
        public string? Priority { get; set; }

        [DataMember(Order = 5)]
        public string? CaseNumber { get; set; }
    }
}

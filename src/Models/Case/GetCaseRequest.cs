/*
 * Identifies a single case to fetch; CaseId defaults to an empty string.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Case
{
    [DataContract]
    public class GetCaseRequest
    {
        [DataMember(Order = 1)]
        public string CaseId { get; set; } = string.Empty;
    }
}

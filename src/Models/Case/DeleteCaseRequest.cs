/*
 * Names the case to delete; CaseId is nullable and nothing here checks it.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Case
{
    [DataContract]
    public class DeleteCaseRequest
    {
        [DataMember(Order = 1)]
        public string? CaseId { get; set; }     
    }
}

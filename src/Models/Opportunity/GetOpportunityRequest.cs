/*
 * Identifies one opportunity to fetch by its identifier.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Opportunity;

[DataContract]
public class GetOpportunityRequest
{
    [DataMember(Order = 1)]
    public string OpportunityId { get; set; }
}

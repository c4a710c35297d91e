/*
 * Carries opportunity update fields without an opportunity id, in a different member order from
 * UpdateOpportunityCommandRequest.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Opportunity;

[DataContract]
public class UpdateOpportunityRequest
{
    [DataMember(Order = 1)] public string Name { get; set; }

    [DataMember(Order = 2)] public string OwnerId { get; set; }

    [DataMember(Order = 3)] public string Description { get; set; }

    /// <summary>
    /// Amount defaults to 0 when unset, while CloseDate stays null.
    /// </summary>
    [DataMember(Order = 4)] public decimal Amount { get; set; }

    [DataMember(Order = 5)] public string AccountId { get; set; }

    [DataMember(Order = 6)] public DateTime? CloseDate { get; set; }

    [DataMember(Order = 7)] public string ContactId { get; set; }
}

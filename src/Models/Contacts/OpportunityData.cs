/*
 * Data-contract record for an opportunity, with account and contact ids, a name, a description, an
 * owner and a close date.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class OpportunityData
{
    [DataMember(Order = 1)] public string AccountId { get; set; } = string.Empty;

    [DataMember(Order = 2)] public string ContactId { get; set; } = string.Empty;

    [DataMember(Order = 3)] public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Description and OwnerId have no initializer, so they start null, while the first three start
    /// as empty strings.
    /// </summary>
    [DataMember(Order = 4)] public string Description { get; set; }

    [DataMember(Order = 5)] public string OwnerId { get; set; }

    /// <summary>
    /// Starts at DateTime.MinValue until it is set.
    /// </summary>
    [DataMember(Order = 6)] public DateTime CloseDate { get; set; }
}

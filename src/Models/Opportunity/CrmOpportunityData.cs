/*
 * Holds the opportunity-specific values: the contact and account links, the close date and the
 * amount.
 */
using System;
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Opportunity;

[DataContract]
public class CrmOpportunityData
{
    [DataMember(Order = 1)]
    public string ContactId { get; set; }
    [DataMember(Order = 2)]
    public string AccountId { get; set; }
    /// <summary>
    /// CloseDate is non-nullable, so when it is not set it reads as DateTime.MinValue rather than
    /// null.
    /// </summary>
    [DataMember(Order = 3)]
    public DateTime CloseDate { get; set; }
    [DataMember(Order = 4)]
    public decimal Amount { get; set; }
}

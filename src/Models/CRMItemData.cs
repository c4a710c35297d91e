/*
 * Generic wrapper that gives any CRM item shared identity, description, campaign and owner fields,
 * with the type-specific payload in Item and free-form custom values keyed by name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models;

[DataContract]
public class CRMItemData<T>
{
    [DataMember(Order = 1)]
    public string Id { get; set; }
    [DataMember(Order = 2)]
    public string RemoteId { get; set; }
    [DataMember(Order = 3)]
    public string Name { get; set; }
    [DataMember(Order = 4)]
    public string Description { get; set; }
    [DataMember(Order = 5)]
    public string CampaignId { get; set; }
    [DataMember(Order = 6)]
    public string OwnerId { get; set; }
    /// <summary>
    /// In CreateOpportunityResponse, T is CrmOpportunityData, so Item carries the contact, account,
    /// close date and amount.
    /// </summary>
    [DataMember(Order = 7)]
    public T Item { get; set; }
    [DataMember(Order = 8)]
    public Dictionary<string, string> CustomField { get; set; }
}

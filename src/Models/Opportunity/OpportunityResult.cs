/*
 * One row of an opportunity listing: the identity fields that CRMItemData also has, plus created
 * and modified dates and account and owner names, with the opportunity values nested in Item.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Opportunity;

[DataContract]
public class OpportunityResult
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
    public string OwnerId { get; set; }
    [DataMember(Order = 6)]
    public DateTime CreatedDate { get; set; }
    /// <summary>
    /// LastModifiedDate may be null, whereas CreatedDate is non-nullable and reads as
    /// DateTime.MinValue when unset.
    /// </summary>
    [DataMember(Order = 7)]
    public DateTime? LastModifiedDate { get; set; }
    [DataMember(Order = 8)]
    public string AccountName { get; set; }
    [DataMember(Order = 9)]
    public string OwnerName { get; set; }
    [DataMember(Order = 10)]
    public CrmOpportunityData Item { get; set; }
    [DataMember(Order = 11)]
    public Dictionary<string, string> CustomField { get; set; }
}

/*
 * Data-contract record for one ticket: identifiers, name, description, campaign, type, an attached
 * TicketItemData, creation time and a string map of custom fields.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class TicketData
{
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    /// <summary>
    /// Only Id and Type start as empty strings. The other strings, Item and CustomField all start
    /// null until they are assigned.
    /// </summary>
    [DataMember(Order = 2)]
    public string RemoteId { get; set; }
    
    [DataMember(Order = 3)]
    public string Name { get; set; }
    
    [DataMember(Order = 4)]
    public string Description { get; set; }
    
    [DataMember(Order = 5)]
    public string CampaignId { get; set; }
    
    [DataMember(Order = 6)]
    public string Type { get; set; } = string.Empty;
    
    [DataMember(Order = 7)]
    public TicketItemData Item { get; set; }
    
    [DataMember(Order = 8)]
    public DateTime CreatedDate { get; set; }

    [DataMember(Order = 9)]
    public Dictionary<string, string> CustomField { get; set; }
}

/*
 * List-row view of a contact: id, name, optional phone, last-call date and sentiment, a bookmark
 * count and two flags.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts.v2;

[DataContract]
public class ContactListData
{
    [DataMember(Order = 1)] public string ContactId { get; set; } = string.Empty;
    
    [DataMember(Order = 2)] public string Name { get; set; } = string.Empty;
    
    [DataMember(Order = 3)] public string? PhoneNumber { get; set; }

    /// <summary>
    /// May be null, while LastCallSentiment defaults to an empty string and TotalTriggeredBookmark
    /// to 0.
    /// </summary>
    [DataMember(Order = 4)] public DateTime? LastCalledDate { get; set; }

    [DataMember(Order = 5)] public string LastCallSentiment { get; set; } = string.Empty;
    
    [DataMember(Order = 6)] public int TotalTriggeredBookmark { get; set; }
    
    [DataMember(Order = 7)] public bool IsNameAiDetected { get; set; }

    [DataMember(Order = 8)] public bool RecordAndTranscribe { get; set; } 
}

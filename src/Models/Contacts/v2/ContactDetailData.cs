/*
 * Detailed view of one contact: id, optional phone, company, email and address, display name, two
 * flags and a briefing string.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Directory.Contract.Converters;

namespace CYVITIX.Directory.Contract.Models.Contacts.v2;

[DataContract]
public class ContactDetailData
{
    [DataMember(Order = 1)] public string ContactId { get; set; } = string.Empty;

    [DataMember(Order = 2)] public string? PhoneNumber { get; set; }

    [DataMember(Order = 3)] public string? Company { get; set; }
    
    [DataMember(Order = 4)] public string? Email { get; set; }
    
    [DataMember(Order = 5)] public string? Address { get; set; }
    
    [DataMember(Order = 6)] public string DisplayName { get; set; } = string.Empty;
    
    [DataMember(Order = 7)] public bool RecordAndTranscribe { get; set; }
    
    [DataMember(Order = 8)] public bool IsNameAiDetected { get; set; }

    /// <summary>
    /// In JSON this is written under the name briefing and passes through RawJsonConverter instead
    /// of the default string handling; the data contract still uses order 9.
    /// </summary>
    [DataMember(Order = 9)]
    [JsonPropertyName("briefing")]
    [JsonConverter(typeof(RawJsonConverter))]
    public string? BriefingJson { get; set; }
}

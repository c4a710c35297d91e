/*
 * Request carrying a contact id and three consent flags, for calls, SMS and email.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class UpdateContactGDPRStatusRequest
{
    /// <summary>
    /// Hidden from JSON, so a JSON body cannot set Id; it has to be assigned in code and still
    /// travels in the data contract.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;
    
    [DataMember(Order = 2)]
    public bool CallConsented { get; set; }
    
    [DataMember(Order = 3)]
    public bool SMSConsented { get; set; }
    
    [DataMember(Order = 4)]
    public bool EmailConsented { get; set; }

}

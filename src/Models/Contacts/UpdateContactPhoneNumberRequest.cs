/*
 * Request that changes a contact's phone and mobile phone numbers, with an optional
 * UnknownContactId.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class UpdateContactPhoneNumberRequest
{
    /// <summary>
    /// Excluded from JSON by JsonIgnore but kept in the data contract, so it has to be set in code.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public string ContactId { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string Phone { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public string MobilePhone { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public string? UnknownContactId { get; set; }
}

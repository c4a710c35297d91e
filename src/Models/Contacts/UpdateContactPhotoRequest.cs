/*
 * Request pairing a contact id with a new photo URL; both start as empty strings.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class UpdateContactPhotoRequest
{
    /// <summary>
    /// Excluded from JSON but kept in the data contract.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public string ContactId { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string PhotoUrl { get; set; } = string.Empty;
}

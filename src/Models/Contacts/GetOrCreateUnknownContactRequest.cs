/*
 * Request data that holds a phone number, a CRM-sync flag and an optional contact id.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class GetOrCreateUnknownContactRequest()
{
    /// <summary>
    /// Starts null despite its non-nullable type until it is assigned.
    /// </summary>
    [DataMember(Order = 1)]
    public string PhoneNumber { get; set; } = default!;

    [DataMember(Order = 2)]
    public bool IsCrmSyncRequired { get; set; }

    [DataMember(Order = 3)]
    public string? ContactId { get; set; } = null;
}

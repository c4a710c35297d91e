/*
 * Gathers the input for creating a contact: remote and account identifiers, names, channels,
 * owner, type, three consent flags, address, social entries, the called number and custom field
 * values.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Datastore.Postgres.Enums;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class CreateContactRequest
{
    [DataMember(Order = 1)] public string RemoteId { get; set; }

    [DataMember(Order = 2)] public string AccountId { get; set; }

    [DataMember(Order = 3)] public string AccountName { get; set; }

    /// <summary>
    /// Only FirstName, LastName and OwnerId default to empty strings; the other references default
    /// to null.
    /// </summary>
    [DataMember(Order = 4)] public string FirstName { get; set; } = string.Empty;

    [DataMember(Order = 5)] public string LastName { get; set; } = string.Empty;

    [DataMember(Order = 6)] public string Email { get; set; }

    [DataMember(Order = 7)] public string MobilePhone { get; set; }

    [DataMember(Order = 8)] public string Phone { get; set; }

    [DataMember(Order = 9)] public string Title { get; set; }

    [DataMember(Order = 10)] public string JobTitle { get; set; }

    [DataMember(Order = 11)] public string OwnerId { get; set; } = string.Empty;

    [DataMember(Order = 12)] public ContactType ContactType { get; set; }

    /// <summary>
    /// The three consent flags are plain bools, so an unset flag arrives as false, not as a
    /// GDPRStatus as in GdprSettingsData.
    /// </summary>
    [DataMember(Order = 13)] public bool CallConsented { get; set; }

    [DataMember(Order = 14)] public bool EmailConsented { get; set; }

    [DataMember(Order = 15)] public bool SmsConsented { get; set; }

    [DataMember(Order = 16)] public AddressInformationData AddressInformation { get; set; }

    [DataMember(Order = 17)] public SocialInfoData[] SocialInfo { get; set; }

    [DataMember(Order = 18)] public string CalledPhoneNumber { get; set; }

    [DataMember(Order = 19)] public Dictionary<string, string> ContactCustomFields { get; set; }
}

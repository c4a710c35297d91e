/*
 * Describes one contact for the contact responses: identity, names, channels, owner, type, nested
 * account, consent, address and social data, audit stamps and a free-form custom field map. Every
 * member is a DataMember whose Order number fixes its position, so renumbering or reusing an Order
 * changes the contract both ends must share.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Datastore.Postgres.Enums;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class ContactData
{
    /// <summary>
    /// Id, FirstName, LastName, OwnerUserId, ModifiedBy and CreatedBy start as empty strings; the
    /// remaining strings, the nested objects, the array and the dictionary start as null.
    /// </summary>
    [DataMember(Order = 1)] public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)] public string RemoteId { get; set; }

    [DataMember(Order = 3)] public string FirstName { get; set; } = string.Empty;

    [DataMember(Order = 4)] public string LastName { get; set; } = string.Empty;

    [DataMember(Order = 5)] public string Email { get; set; }

    [DataMember(Order = 6)] public string MobilePhone { get; set; }

    [DataMember(Order = 7)] public string Phone { get; set; }

    [DataMember(Order = 8)] public string Title { get; set; }

    [DataMember(Order = 9)] public string JobTitle { get; set; }

    [DataMember(Order = 10)] public string OwnerUserId { get; set; } = string.Empty;

    [DataMember(Order = 11)] public string PhotoUrl { get; set; }

    /// <summary>
    /// Left unset, ContactType holds the enum's zero value rather than null.
    /// </summary>
    [DataMember(Order = 12)] public ContactType ContactType { get; set; }

    [DataMember(Order = 13)] public AccountSummaryData Account { get; set; }

    [DataMember(Order = 14)] public GdprSettingsData GdprSettings { get; set; }

    [DataMember(Order = 15)] public AddressInformationData AddressInformation { get; set; }

    [DataMember(Order = 16)] public SocialInfoData[] SocialInfo { get; set; }

    /// <summary>
    /// The dates are nullable, so an unset stamp stays null instead of DateTime.MinValue.
    /// </summary>
    [DataMember(Order = 17)] public DateTime? ModifiedDate { get; set; }

    [DataMember(Order = 18)] public string ModifiedBy { get; set; } = string.Empty;

    [DataMember(Order = 19)] public DateTime? CreatedDate { get; set; }

    [DataMember(Order = 20)] public string CreatedBy { get; set; } = string.Empty;

    [DataMember(Order = 21)] public DateTime? LastCalledDate { get; set; }

    [DataMember(Order = 22)] public Dictionary<string, string> CustomField { get; set; }
}

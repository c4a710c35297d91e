/*
 * Holds the fields of a contact update as a data contract, where each DataMember Order fixes that
 * field's position on the wire, so existing orders must not be renumbered or reused. String fields
 * without an initializer stay null when not sent. Id, FirstName, LastName and OwnerUserId start as
 * empty strings instead.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts;

using Service.Datastore.Postgres.Enums;

/// <summary>
/// This is the Request for Update Contact Data
/// You do not have to send all fields in a contact, but you should make sure to fill in what you need
/// </summary>
[DataContract]
public class UpdateContactRequest {
        
    /// <summary>
    /// JsonIgnore leaves Id out of JSON, so a request read from JSON always keeps the empty-string
    /// default here.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string RemoteId { get; set; }

    [DataMember(Order = 3)]
    public string AccountId { get; set; }
    [DataMember(Order = 4)]
    public string AccountName { get; set; }

    [DataMember(Order = 5)]
    public string FirstName { get; set; } = string.Empty;

    [DataMember(Order = 6)]
    public string LastName { get; set; } = string.Empty;

    [DataMember(Order = 7)]
    public string Email { get; set; }

    [DataMember(Order = 8)]
    public string MobilePhone { get; set; }

    [DataMember(Order = 9)]
    public string Phone { get; set; }

    [DataMember(Order = 10)]
    public string Title { get; set; }

    [DataMember(Order = 11)]
    public string JobTitle { get; set; }

    [DataMember(Order = 12)]
    public string OwnerUserId { get; set; } = string.Empty;

    [DataMember(Order = 13)]
    public ContactType ContactType { get; set; }

    /// <summary>
    /// The three consent flags default to false, so an omitted flag reads the same as an explicit
    /// refusal.
    /// </summary>
    [DataMember(Order = 14)]
    public bool CallConsented { get; set; }

    [DataMember(Order = 15)]
    public bool EmailConsented { get; set; }

    [DataMember(Order = 16)]
    public bool SmsConsented { get; set; }

    [DataMember(Order = 17)]
    public AddressInformationData AddressInformation { get; set; }

    [DataMember(Order = 18)]
    public SocialInfoData[] SocialInfo { get; set; }

    [DataMember(Order = 19)]
    public string CalledPhoneNumber { get; set; }
    /// <summary>
    /// Null unless the caller sends custom fields, so check it before indexing.
    /// </summary>
    [DataMember(Order = 20)]
    public Dictionary<string, string> ContactCustomFields { get; set; }
}

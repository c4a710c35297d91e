/*
 * Carries the fields for creating a party in a tenant: names, email and phone numbers, job title,
 * type and photo, plus the link to an external CRM record with its account, owner and the
 * do-not-call and email opt-out flags.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Party;

[DataContract]
public class CreatePartyRequest
{
    /// <summary>
    /// TenantCode starts as an empty string rather than null; PartyType is the only other member
    /// with a default.
    /// </summary>
    [DataMember(Order = 1)]
    public string TenantCode { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string DisplayName { get; set; }

    [DataMember(Order = 3)]
    public string FirstName { get; set; }

    [DataMember(Order = 4)]
    public string LastName { get; set; }

    [DataMember(Order = 5)]
    public string Email { get; set; }

    [DataMember(Order = 6)]
    public string Phone { get; set; }

    [DataMember(Order = 7)]
    public string MobilePhone { get; set; }

    [DataMember(Order = 8)]
    public string JobTitle { get; set; }

    /// <summary>
    /// PartyType is a free string that defaults to Person, and its value is not checked here.
    /// </summary>
    [DataMember(Order = 9)]
    public string PartyType { get; set; } = "Person";

    [DataMember(Order = 10)]
    public string PhotoUrl { get; set; }

    // External CRM link fields
    [DataMember(Order = 11)]
    public string RemoteId { get; set; }

    [DataMember(Order = 12)]
    public string CrmSystemType { get; set; }

    [DataMember(Order = 13)]
    public string AccountId { get; set; }

    [DataMember(Order = 14)]
    public string AccountName { get; set; }

    [DataMember(Order = 15)]
    public string OwnerId { get; set; }

    /// <summary>
    /// Both contact-preference flags are false unless they are set.
    /// </summary>
    [DataMember(Order = 16)]
    public bool DoNotCall { get; set; }

    [DataMember(Order = 17)]
    public bool HasOptedOutOfEmail { get; set; }
}

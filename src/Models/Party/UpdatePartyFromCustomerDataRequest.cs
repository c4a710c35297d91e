/*
 * Carries customer data to apply to an existing party: the party and tenant, a Type string and
 * RemoteId, names, phone numbers, email and a CreatedBy value.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Party;

[DataContract]
public class UpdatePartyFromCustomerDataRequest
{
    /// <summary>
    /// PartyId and TenantCode default to empty strings; every other member stays null when it is
    /// not supplied.
    /// </summary>
    [DataMember(Order = 1)]
    public string PartyId { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string TenantCode { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public string Type { get; set; }

    [DataMember(Order = 4)]
    public string RemoteId { get; set; }

    [DataMember(Order = 5)]
    public string FirstName { get; set; }

    [DataMember(Order = 6)]
    public string LastName { get; set; }

    [DataMember(Order = 7)]
    public string Phone { get; set; }

    [DataMember(Order = 8)]
    public string MobilePhone { get; set; }

    [DataMember(Order = 9)]
    public string Email { get; set; }

    [DataMember(Order = 10)]
    public string CreatedBy { get; set; }
}

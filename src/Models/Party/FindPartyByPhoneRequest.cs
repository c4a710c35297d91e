/*
 * Looks up a party by phone number within a tenant; both fields default to empty strings.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Party;

[DataContract]
public class FindPartyByPhoneRequest
{
    [DataMember(Order = 1)]
    public string PhoneE164 { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string TenantCode { get; set; } = string.Empty;
}

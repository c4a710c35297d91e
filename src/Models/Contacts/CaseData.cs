/*
 * Carries one case's account id, status, subject, description and origin as a data contract whose
 * Order values fix the member sequence.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class CaseData
{
    /// <summary>
    /// Only AccountId starts as an empty string; the other members stay null until set.
    /// </summary>
    [DataMember(Order = 1)] public string AccountId { get; set; } = string.Empty;

    [DataMember(Order = 2)] public string Status { get; set; }

    [DataMember(Order = 3)] public string Subject { get; set; }

    [DataMember(Order = 4)] public string Description { get; set; }

    [DataMember(Order = 5)] public string Origin { get; set; }
}

/*
 * Party record shared by the party responses: identity, tenant, names, email, type, photo, job
 * title, a total call count and a recording-and-transcript flag.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Party;

[DataContract]
public class PartyData
{
    /// <summary>
    /// Id, TenantCode and DisplayName start empty and PartyType starts as Person, so those members
    /// of a new PartyData are non-null.
    /// </summary>
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string TenantCode { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public string DisplayName { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public string FirstName { get; set; }

    [DataMember(Order = 5)]
    public string LastName { get; set; }

    [DataMember(Order = 6)]
    public string Email { get; set; }

    [DataMember(Order = 7)]
    public string PartyType { get; set; } = "Person";

    [DataMember(Order = 8)]
    public string PhotoUrl { get; set; }

    [DataMember(Order = 9)]
    public string JobTitle { get; set; }

    /// <summary>
    /// TotalCallCount is zero and RecordAndTranscriptEnabled is false when they are not set.
    /// </summary>
    [DataMember(Order = 10)]
    public int TotalCallCount { get; set; }

    [DataMember(Order = 11)]
    public bool RecordAndTranscriptEnabled { get; set; }
}

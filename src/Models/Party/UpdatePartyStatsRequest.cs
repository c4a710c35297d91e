/*
 * Asks to change a party's call statistics: increment the call count, refresh the last-called
 * time, record a sentiment, and optionally set a bookmark count.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Party;

[DataContract]
public class UpdatePartyStatsRequest
{
    [DataMember(Order = 1)]
    public string PartyId { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string TenantCode { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public bool IncrementCallCount { get; set; }

    [DataMember(Order = 4)]
    public bool UpdateLastCalledUtc { get; set; }

    [DataMember(Order = 5)]
    public string Sentiment { get; set; }

    /// <summary>
    /// BookmarkCount is nullable, so an omitted count stays distinct from a count of zero.
    /// </summary>
    [DataMember(Order = 6)]
    public int? BookmarkCount { get; set; }
}

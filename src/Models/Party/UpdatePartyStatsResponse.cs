/*
 * Returns a party's statistics after an update: a success flag, total call and bookmark counts,
 * the last-called time and the last sentiment, or an error.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Party;

[DataContract]
public class UpdatePartyStatsResponse : GrpcResponse
{
    public UpdatePartyStatsResponse()
    {
    }

    public UpdatePartyStatsResponse(GrpcError error)
    {
        Error = error;
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public bool Success { get; set; }

    [DataMember(Order = 3)]
    public int TotalCallCount { get; set; }

    [DataMember(Order = 4)]
    public int TotalBookmarkCount { get; set; }

    /// <summary>
    /// LastCalledUtc is sent as a string, not a DateTime, so its format is set by the code that
    /// fills it.
    /// </summary>
    [DataMember(Order = 5)]
    public string LastCalledUtc { get; set; }

    [DataMember(Order = 6)]
    public string LastCallSentiment { get; set; }
}

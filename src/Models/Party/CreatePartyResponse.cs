/*
 * Returns the created party or an error; the error constructor leaves Party null, and the
 * parameterless constructor leaves both members null until they are set.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Party;

[DataContract]
public class CreatePartyResponse : GrpcResponse
{
    public CreatePartyResponse()
    {
    }

    public CreatePartyResponse(GrpcError error)
    {
        Error = error;
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public PartyData Party { get; set; }
}

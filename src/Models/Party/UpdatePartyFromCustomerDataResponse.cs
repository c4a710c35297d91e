/*
 * Returns whether the update succeeded and the party's resulting DisplayName, or an error.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Party;

[DataContract]
public class UpdatePartyFromCustomerDataResponse : GrpcResponse
{
    public UpdatePartyFromCustomerDataResponse()
    {
    }

    public UpdatePartyFromCustomerDataResponse(GrpcError error)
    {
        Error = error;
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    /// <summary>
    /// Success defaults to false and DisplayName to null, including in a response built with the
    /// error constructor.
    /// </summary>
    [DataMember(Order = 2)]
    public bool Success { get; set; }

    [DataMember(Order = 3)]
    public string DisplayName { get; set; }
}

/*
 * Reports the result of a delete as either an error or an IsDeleted flag; the parameterless
 * constructor leaves IsDeleted false and Error null.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Opportunity;

[DataContract]
public class DeleteOpportunityResponse : GrpcResponse
{
    public DeleteOpportunityResponse(GrpcError error)
    {
        Error = error;
    }

    public DeleteOpportunityResponse(bool isDeleted)
    {
        IsDeleted = isDeleted;
    }

    public DeleteOpportunityResponse()
    {
    }

    /// <summary>
    /// JsonIgnore keeps Error out of JSON output, but DataMember still carries it in the data
    /// contract.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public bool IsDeleted { get; set; }
}

/*
 * Returns a single opportunity's CrmOpportunityData or an error; unlike the create response, the
 * data is not wrapped in CRMItemData, so it carries no id, name or owner.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Opportunity;

[DataContract]
public class GetOpportunityResponse : GrpcDataResponse<CrmOpportunityData>
{
    public GetOpportunityResponse(GrpcError error)
    {
        Error = error;
    }

    public GetOpportunityResponse(CrmOpportunityData data)
    {
        Data = data;
    }

    public GetOpportunityResponse()
    {
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public override CrmOpportunityData Data { get; set; }
}

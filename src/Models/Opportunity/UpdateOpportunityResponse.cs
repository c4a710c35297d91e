/*
 * Returns the updated opportunity wrapped in CRMItemData, or an error; each constructor sets one
 * and leaves the other null.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Opportunity;

[DataContract]
public class UpdateOpportunityResponse : GrpcDataResponse<CRMItemData<CrmOpportunityData>>
{
    public UpdateOpportunityResponse(GrpcError error)
    {
        Error = error;
    }

    public UpdateOpportunityResponse(CRMItemData<CrmOpportunityData> data)
    {
        Data = data;
    }

    protected UpdateOpportunityResponse()
    {
    }

    /// <summary>
    /// JsonIgnore keeps Error out of JSON, while DataMember keeps it as member 1 before Data.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public override CRMItemData<CrmOpportunityData> Data { get; set; }
}

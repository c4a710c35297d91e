/*
 * Returns either an error or the created opportunity wrapped in CRMItemData; each non-default
 * constructor sets only one of the two, leaving the other null.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Opportunity;

[DataContract]
public class CreateOpportunityResponse : GrpcDataResponse<CRMItemData<CrmOpportunityData>>
{
    public CreateOpportunityResponse(GrpcError error)
    {
        Error = error;
    }

    public CreateOpportunityResponse(CRMItemData<CrmOpportunityData> data)
    {
        Data = data;
    }

    public CreateOpportunityResponse()
    {
    }

    /// <summary>
    /// JsonIgnore drops Error from System.Text.Json output, while DataMember keeps it in the data
    /// contract.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public override CRMItemData<CrmOpportunityData> Data { get; set; }
}

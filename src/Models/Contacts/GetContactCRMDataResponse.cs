/*
 * Returns a contact's opportunities and cases as two arrays, or an error.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class GetContactCRMDataResponse : GrpcResponse
{
    /// <summary>
    /// Only Error is set here; both arrays stay null, as they do after the protected constructor.
    /// </summary>
    public GetContactCRMDataResponse(GrpcError error)
    {
        Error = error;
    }

    /// <summary>
    /// Both arrays are stored as given, with Error left null.
    /// </summary>
    public GetContactCRMDataResponse(OpportunityData[] opportunities, CaseData[] cases)
    {
        Opportunities = opportunities;
        Cases = cases;
    }

    protected GetContactCRMDataResponse()
    {
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)] public OpportunityData[] Opportunities { get; set; }

    [DataMember(Order = 3)] public CaseData[] Cases { get; set; }
}

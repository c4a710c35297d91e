/*
 * Returns one page of OpportunityResult rows together with pagination data, or an error in place
 * of both.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Opportunity;

[DataContract]
public class GetAllOpportunitiesResponse : GrpcPagedListResponse<OpportunityResult>
{
    public GetAllOpportunitiesResponse(PaginationData pagination, OpportunityResult[] data)
    {
        Pagination = pagination;
        Data = data;
    }

    public GetAllOpportunitiesResponse(GrpcError error)
    {
        // The error constructor leaves Pagination and Data null, unlike the parameterless
        // constructor.
        Error = error;
    }

    public GetAllOpportunitiesResponse()
    {
        // An empty array and a new PaginationData let callers iterate and read paging without null
        // checks.
        Data = [];
        Pagination = new PaginationData();
    }

    /// <summary>
    /// Error is Order 3 here, after Pagination and Data, whereas the other responses put Error at
    /// Order 1.
    /// </summary>
    [DataMember(Order = 1)]
    public override PaginationData Pagination { get; set; }
    [DataMember(Order = 2)]
    public override OpportunityResult[] Data { get; set; }
    [JsonIgnore]
    [DataMember(Order = 3)]
    public override GrpcError Error { get; set; }
}

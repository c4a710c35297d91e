/*
 * Asks for a page of opportunities, with paging settings and a free-text query.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models.Request;

namespace CYVITIX.Directory.Contract.Models.Opportunity;

[DataContract]
public class GetAllOpportunitiesRequest
{
    public GetAllOpportunitiesRequest(GrpcPagedRequest pagedData, string query)
    {
        PagedData = pagedData;
        Query = query;
    }

    public GetAllOpportunitiesRequest()
    {
        // Supplying an empty paged request means a default-constructed request never has a null
        // PagedData; Query stays null.
        PagedData = new GrpcPagedRequest();
    }

    [DataMember(Order = 1)]
    public GrpcPagedRequest PagedData { get; set; }
    [DataMember(Order = 2)]
    public string Query { get; set; }
}

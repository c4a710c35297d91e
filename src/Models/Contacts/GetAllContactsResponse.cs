/*
 * Returns a page of contacts with its pagination data, or an error.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class GetAllContactsResponse : GrpcPagedListResponse<ContactData>
{
    /// <summary>
    /// The error path still fills Data with an empty array and Pagination with a new
    /// PaginationData, so readers can iterate without null checks.
    /// </summary>
    public GetAllContactsResponse(GrpcError error)
    {
        Data = Array.Empty<ContactData>();
        Error = error;
        Pagination = new PaginationData();
    }

    /// <summary>
    /// This constructor stores both arguments as given and leaves Error null.
    /// </summary>
    public GetAllContactsResponse(ContactData[] data, PaginationData pagination)
    {
        Data = data;
        Pagination = pagination;
    }

    protected GetAllContactsResponse()
    {
        Data = Array.Empty<ContactData>();
        Pagination = new PaginationData();
    }

    /// <summary>
    /// JsonIgnore drops Error from JSON output; Data and Pagination follow as members 2 and 3.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public override ContactData[] Data { get; set; }

    [DataMember(Order = 3)]
    public override PaginationData Pagination { get; set; }
}

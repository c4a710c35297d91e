/*
 * Paged response that lists contact titles as plain strings, with pagination and an optional
 * error. It is built on GrpcPagedListResponse<string>.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class GetContactTitleResponse : GrpcPagedListResponse<string>
{
    /// <summary>
    /// Goes through the protected constructor first, so an error response still has an empty Data
    /// array and a new PaginationData.
    /// </summary>
    public GetContactTitleResponse(GrpcError error)
        : this()
    {
        Error = error;
    }

    public GetContactTitleResponse(string[] titles, PaginationData paginationData)
        : base(titles, paginationData)
    {
    }

    protected GetContactTitleResponse()
        : this(Array.Empty<string>(), new PaginationData())
    {
    }

    /// <summary>
    /// JsonIgnore keeps Error out of System.Text.Json output, while DataMember keeps it in the data
    /// contract.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; } = default!;

    [DataMember(Order = 2)]
    public override string[] Data { get; set; } = default!;

    [DataMember(Order = 3)]
    public override PaginationData Pagination { get; set; } = default!;
}

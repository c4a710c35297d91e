/*
 * Paged response that carries ticket records, their pagination and an optional error. Every
 * constructor ends in the primary constructor, which passes the array and pagination to
 * GrpcPagedListResponse.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class GetContactTicketsResponse(TicketData[] data, PaginationData paginationData) 
    : GrpcPagedListResponse<TicketData>(data, paginationData)
{
    public GetContactTicketsResponse()
        : this(Array.Empty<TicketData>(), new PaginationData())
    {

    }

    /// <summary>
    /// This constructor first chains to the empty defaults, so Data is an empty array rather than
    /// null when Error is set.
    /// </summary>
    public GetContactTicketsResponse(GrpcError error)
        : this()
    {
        Error = error;
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; } = default!;

    [DataMember(Order = 2)]
    public override TicketData[] Data { get; set; } = default!;

    [DataMember(Order = 3)]
    public override PaginationData Pagination { get; set; } = default!;
}

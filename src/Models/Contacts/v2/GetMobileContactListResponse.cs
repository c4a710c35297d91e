/*
 * Paged response of ContactListData rows with pagination and an optional error, built on
 * GrpcPagedListResponse.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Contacts.v2;

[DataContract]
public class GetMobileContactListResponse : GrpcPagedListResponse<ContactListData>
{
    /// <summary>
    /// Calls the base directly with an empty array and a new PaginationData, the same as the
    /// protected constructor, before it sets Error. This way an error response never carries a null
    /// Data.
    /// </summary>
    public GetMobileContactListResponse(GrpcError error)
        : base(Array.Empty<ContactListData>(), new PaginationData())
    {
        Error = error;
    }

    public GetMobileContactListResponse(ContactListData[] data, PaginationData pagination)
        : base(data, pagination)
    {
    }

    protected GetMobileContactListResponse()
        : base(Array.Empty<ContactListData>(), new PaginationData())
    {
    }

    /// <summary>
    /// Hidden from JSON output but still serialized through the data contract.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; } = default!;

    [DataMember(Order = 2)]
    public override ContactListData[] Data { get; set; } = default!;

    [DataMember(Order = 3)]
    public override PaginationData Pagination { get; set; } = default!;
}

/*
 * Paged response of ContactData records with pagination and an optional error, built on
 * GrpcPagedListResponse.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class SearchContactsResponse : GrpcPagedListResponse<ContactData>
{
    /// <summary>
    /// Chains to the protected constructor, so an error response still carries an empty array and a
    /// new PaginationData.
    /// </summary>
    public SearchContactsResponse(GrpcError error)
        : this()
    {
        Error = error;
    }

    public SearchContactsResponse(ContactData[] data, PaginationData pagination)
        : base(data, pagination)
    {
    }

    /// <summary>
    /// Because it is protected, outside code has to pick either the error constructor or the data
    /// constructor.
    /// </summary>
    protected SearchContactsResponse()
        : base(Array.Empty<ContactData>(), new PaginationData())
    {
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; } = default!;

    [DataMember(Order = 2)]
    public override ContactData[] Data { get; set; } = default!;

    [DataMember(Order = 3)]
    public override PaginationData Pagination { get; set; } = default!;
}

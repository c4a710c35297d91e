/*
 * Asks for one page of contacts, optionally filtered by Keyword, with the IsSearchByPhone flag
 * sent alongside.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models.Request;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class GetAllContactsRequest
{
    public GetAllContactsRequest(GrpcPagedRequest pagedData, string keyword, bool isSearchByPhone)
    {
        Keyword = keyword;
        IsSearchByPhone = isSearchByPhone;
        PagedData = pagedData;
    }

    /// <summary>
    /// The protected constructor supplies a fresh GrpcPagedRequest so PagedData is not null there,
    /// while Keyword stays null.
    /// </summary>
    protected GetAllContactsRequest()
    {
        PagedData = new GrpcPagedRequest();
    }

    [DataMember(Order = 1)] public GrpcPagedRequest PagedData { get; set; }

    [DataMember(Order = 2)] public string? Keyword { get; set; }

    [DataMember(Order = 3)] public bool IsSearchByPhone { get; set; }
}

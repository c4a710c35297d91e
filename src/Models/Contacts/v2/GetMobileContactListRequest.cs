/*
 * Request for a page of contacts with an optional date range, keyword, user id and sync-from time.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models.Request;

namespace CYVITIX.Directory.Contract.Models.Contacts.v2;

[DataContract]
public class GetMobileContactListRequest
{
    /// <summary>
    /// Stores pagedData as given, without the fallback the protected constructor uses. UserId and
    /// SyncFrom are not parameters, so they stay null unless they are set afterwards.
    /// </summary>
    public GetMobileContactListRequest(GrpcPagedRequest pagedData, DateTime? fromDate, DateTime? toDate,
        string? keyword = null)
    {
        FromDate = fromDate;
        ToDate = toDate;
        PagedData = pagedData;
        Keyword = keyword;
    }

    /// <summary>
    /// Creates a fresh GrpcPagedRequest after the default! initializer has run, so PagedData is
    /// non-null.
    /// </summary>
    protected GetMobileContactListRequest()
    {
        PagedData = new GrpcPagedRequest();
    }

    [DataMember(Order = 1)]
    public GrpcPagedRequest PagedData { get; set; } = default!;

    [DataMember(Order = 2)]
    public DateTime? FromDate { get; set; }

    [DataMember(Order = 3)]
    public DateTime? ToDate { get; set; }

    [DataMember(Order = 4)]
    public string? UserId { get; set; }

    [DataMember(Order = 5)]
    public string? Keyword { get; set; }
    
    [DataMember(Order = 6)]
    public DateTime? SyncFrom { get; set; } 
}

/*
 * Request for a page of contact titles that carries only paging settings.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models.Request;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class GetContactTitleRequest(GrpcPagedRequest pagedData)
{
    /// <summary>
    /// Falls back to a new GrpcPagedRequest, so PagedData starts non-null.
    /// </summary>
    protected GetContactTitleRequest()
        : this(new GrpcPagedRequest())
    {
    }

    [DataMember(Order = 1)]
    public GrpcPagedRequest PagedData { get; set; } = pagedData;
}

/*
 * Stand-in for the maker's CYVITIX.Service.Base library: paging bound from the query string and
 * sent over gRPC. Offset items are skipped and at most Limit items are returned (0: all).
 */
using System.Runtime.Serialization;

namespace CYVITIX.Service.Base.Models.Request;

[DataContract]
public class GrpcPagedRequest
{
    [DataMember(Order = 1)]
    public uint Limit { get; set; }

    [DataMember(Order = 2)]
    public uint Offset { get; set; }

    [DataMember(Order = 3)]
    public string OrderBy { get; set; }

    [DataMember(Order = 4)]
    public string OrderDirection { get; set; }
}

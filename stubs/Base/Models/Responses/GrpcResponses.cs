/*
 * Stand-in for the maker's CYVITIX.Service.Base library: the bases of the gRPC responses. They
 * carry no [DataContract]; each response overrides these members with its own [DataMember]s.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Service.Base.Models.Responses;

public class GrpcResponse
{
    public virtual GrpcError Error { get; set; }
}

/// <summary>
/// Marks the responses whose own members are the data, so that they go to the client as they are.
/// </summary>
internal interface IDataResponse
{
}

public class GrpcDataResponse<T> : GrpcResponse, IDataResponse
{
    public virtual T Data { get; set; }
}

public class GrpcListResponse<T> : GrpcResponse, IDataResponse
{
    public virtual T[] Data { get; set; }
}

public class GrpcPagedListResponse<T> : GrpcResponse, IDataResponse
{
    public virtual T[] Data { get; set; }

    public virtual PaginationData Pagination { get; set; }

    public GrpcPagedListResponse(T[] data, PaginationData pagination)
    {
        Data = data;
        Pagination = pagination;
    }

    protected GrpcPagedListResponse() { }
}

/// <summary>
/// What a page asked for, and how many items there are in all.
/// </summary>
[DataContract]
public class PaginationData
{
    [DataMember(Order = 1)]
    public uint Limit { get; set; }

    [DataMember(Order = 2)]
    public uint Offset { get; set; }

    [DataMember(Order = 3)]
    public int Total { get; set; }
}

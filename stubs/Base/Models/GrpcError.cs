/*
 * Stand-in for the maker's CYVITIX.Service.Base library: the error a Directory operation answers
 * with, sent over gRPC.
 */
using System.Runtime.Serialization;
using Grpc.Core;

namespace CYVITIX.Service.Base.Models;

[DataContract]
public class GrpcError
{
    [DataMember(Order = 1)]
    public StatusCode Code { get; set; }

    [DataMember(Order = 2)]
    public string Message { get; set; }

    public GrpcError(StatusCode code, string message)
    {
        Code = code;
        Message = message;
    }

    protected GrpcError() { }
}

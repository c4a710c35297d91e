/*
 * Declares the code-first gRPC contract for cases, with list, read, delete, update and create
 * calls. The service and operation attributes let protobuf-net.Grpc expose each method as a call
 * that takes one request message and an optional call context and returns one response.
 */
using System.ServiceModel;
using ProtoBuf.Grpc;
using CYVITIX.Directory.Contract.Models.Case;

namespace CYVITIX.Directory.Contract.Services;

[ServiceContract]
public interface ICaseService
{
    /// <summary>
    /// The operation name is built from the method name, so renaming a method breaks clients that
    /// still use the old name.
    /// </summary>
    [OperationContract]
    Task<GetAllCasesResponse> GetAllCasesAsync(GetAllCasesRequest request, CallContext context = default);

    [OperationContract]
    Task<GetCaseResponse> GetCaseAsync(GetCaseRequest request, CallContext context = default);

    [OperationContract]
    Task<DeleteCaseResponse> DeleteCaseAsync(DeleteCaseRequest request, CallContext context = default);

    [OperationContract]
    Task<UpdateCaseResponse> UpdateCaseAsync(UpdateCaseCommandRequest request, CallContext context = default);

    [OperationContract]
    Task<CreateCaseResponse> CreateCaseAsync(CreateCaseRequest request, CallContext context = default);
}

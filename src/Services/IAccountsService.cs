/*
 * Declares the code-first gRPC contract for account listing, lookup, creation, update and
 * deletion. ServiceContract and OperationContract mark each request/response pair as a remote
 * operation, and the defaulted CallContext lets callers omit per-call metadata and cancellation.
 */
using ProtoBuf.Grpc;
using System.ServiceModel;
using CYVITIX.Directory.Contract.Models.Accounts;

namespace CYVITIX.Directory.Contract.Services;

[ServiceContract]
public interface IAccountsService
{
    [OperationContract]
    Task<GetAllAccountsResponse> GetAllAccountsAsync(GetAllAccountsRequest request, CallContext context = default);

    [OperationContract]
    Task<GetAccountResponse> GetAccountAsync(GetAccountRequest request, CallContext context = default);

    [OperationContract]
    Task<CreateAccountResponse> CreateAccountAsync(CreateAccountRequest request, CallContext context = default);

    [OperationContract]
    Task<UpdateAccountResponse> UpdateAccountAsync(UpdateAccountRequest request, CallContext context = default);

    [OperationContract]
    Task<DeleteAccountResponse> DeleteAccountAsync(DeleteAccountRequest request, CallContext context = default);
}

/*
 * The Directory server stand-in's accounts.
 */
using ProtoBuf.Grpc;
using CYVITIX.Directory.Contract.Models.Accounts;
using CYVITIX.Directory.Contract.Services;

namespace CYVITIX.Directory.Server;

public class AccountsService(DirectoryStore store) : IAccountsService
{
    public Task<GetAllAccountsResponse> GetAllAccountsAsync(GetAllAccountsRequest request, CallContext context = default)
    {
        lock (store)
        {
            var (data, pagination) = DirectoryStore.Page(store.Accounts.Where(a => DirectoryStore.Matches(request.Keyword, a.Name)), request.PagedData);
            return Task.FromResult(new GetAllAccountsResponse(data, pagination));
        }
    }

    public Task<GetAccountResponse> GetAccountAsync(GetAccountRequest request, CallContext context = default)
    {
        lock (store)
        {
            var account = store.Accounts.Find(a => a.Id == request.Id);
            return Task.FromResult(account == null
                ? new GetAccountResponse(DirectoryStore.NotFound("Account", request.Id))
                : new GetAccountResponse(account));
        }
    }

    public Task<CreateAccountResponse> CreateAccountAsync(CreateAccountRequest request, CallContext context = default)
    {
        var account = new AccountData
        {
            Id = DirectoryStore.NewId(),
            RemoteId = request.RemoteId,
            Name = request.Name,
            Phone = request.Phone,
            AddressInformation = request.AddressInformation,
            WebSite = request.WebSite,
            OwnerUserId = request.OwnerUserId
        };
        lock (store)
            store.Accounts.Add(account);
        return Task.FromResult(new CreateAccountResponse(account));
    }

    public Task<UpdateAccountResponse> UpdateAccountAsync(UpdateAccountRequest request, CallContext context = default)
    {
        lock (store)
        {
            var account = store.Accounts.Find(a => a.Id == request.Id);
            if (account == null)
                return Task.FromResult(new UpdateAccountResponse(DirectoryStore.NotFound("Account", request.Id)));

            account.RemoteId = request.RemoteId;
            account.Name = request.Name;
            account.Phone = request.Phone;
            account.AddressInformation = request.AddressInformation;
            account.WebSite = request.WebSite;
            account.OwnerUserId = request.OwnerUserId;
            return Task.FromResult(new UpdateAccountResponse(account));
        }
    }

    public Task<DeleteAccountResponse> DeleteAccountAsync(DeleteAccountRequest request, CallContext context = default)
    {
        lock (store)
        {
            return Task.FromResult(store.Accounts.RemoveAll(a => a.Id == request.Id) == 0
                ? new DeleteAccountResponse(DirectoryStore.NotFound("Account", request.Id))
                : new DeleteAccountResponse(true));
        }
    }
}

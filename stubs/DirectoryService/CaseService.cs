/*
 * The Directory server stand-in's cases.
 */
using ProtoBuf.Grpc;
using CYVITIX.Directory.Contract.Models;
using CYVITIX.Directory.Contract.Models.Case;
using CYVITIX.Directory.Contract.Services;
using CYVITIX.Service.Base.Services.Context;

namespace CYVITIX.Directory.Server;

public class CaseService(DirectoryStore store) : ICaseService
{
    public Task<GetAllCasesResponse> GetAllCasesAsync(GetAllCasesRequest request, CallContext context = default)
    {
        lock (store)
        {
            var cases = store.Cases.Where(c => DirectoryStore.Matches(request.Query, c.Name, c.Item.Subject)).ToList();
            foreach (var result in cases)
            {
                result.AccountName = store.AccountName(result.Item.AccountId);
                result.ContactName = store.ContactName(result.Item.ContactId);
            }
            var (data, pagination) = DirectoryStore.Page(cases, request.PagedData);
            return Task.FromResult(new GetAllCasesResponse(pagination, data));
        }
    }

    public Task<GetCaseResponse> GetCaseAsync(GetCaseRequest request, CallContext context = default)
    {
        lock (store)
        {
            var result = store.Cases.Find(c => c.Id == request.CaseId);
            return Task.FromResult(result == null
                ? new GetCaseResponse(DirectoryStore.NotFound("Case", request.CaseId))
                : new GetCaseResponse(result.Item));
        }
    }

    public Task<DeleteCaseResponse> DeleteCaseAsync(DeleteCaseRequest request, CallContext context = default)
    {
        lock (store)
        {
            return Task.FromResult(store.Cases.RemoveAll(c => c.Id == request.CaseId) == 0
                ? new DeleteCaseResponse(DirectoryStore.NotFound("Case", request.CaseId))
                : new DeleteCaseResponse(true));
        }
    }

    public Task<UpdateCaseResponse> UpdateCaseAsync(UpdateCaseCommandRequest request, CallContext context = default)
    {
        lock (store)
        {
            var result = store.Cases.Find(c => c.Id == request.CaseId);
            if (result == null)
                return Task.FromResult(new UpdateCaseResponse(DirectoryStore.NotFound("Case", request.CaseId)));

            result.Item.ContactId = request.ContactId ?? result.Item.ContactId;
            result.Item.AccountId = request.AccountId ?? result.Item.AccountId;
            result.OwnerId = request.OwnerId ?? result.OwnerId;
            result.Description = request.Description ?? result.Description;
            result.Item.Subject = request.Subject ?? result.Item.Subject;
            result.Name = result.Item.Subject;
            result.Item.Priority = request.Priority ?? result.Item.Priority;
            result.LastModifiedDate = DateTime.UtcNow;
            return Task.FromResult(new UpdateCaseResponse(ToItem(result)));
        }
    }

    public Task<CreateCaseResponse> CreateCaseAsync(CreateCaseRequest request, CallContext context = default)
    {
        lock (store)
        {
            var result = new CaseResult
            {
                Id = DirectoryStore.NewId(),
                Name = request.Subject,
                Description = request.Description,
                OwnerId = DirectoryStore.Caller(context, IRequestData.LoginUserIdKey) ?? string.Empty,
                CreatedDate = DateTime.UtcNow,
                Item = new CrmCaseData
                {
                    ContactId = request.ContactId,
                    AccountId = request.AccountId,
                    Subject = request.Subject,
                    CaseNumber = (store.Cases.Count + 1).ToString("D8")
                },
                CustomField = request.CustomFieldData ?? new Dictionary<string, string>()
            };
            store.Cases.Add(result);
            return Task.FromResult(new CreateCaseResponse(ToItem(result)));
        }
    }

    private static CRMItemData<CrmCaseData> ToItem(CaseResult result) => new()
    {
        Id = result.Id,
        RemoteId = result.RemoteId,
        Name = result.Name,
        Description = result.Description,
        OwnerId = result.OwnerId,
        Item = result.Item,
        CustomField = result.CustomField
    };
}

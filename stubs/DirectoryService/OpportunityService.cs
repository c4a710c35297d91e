/*
 * The Directory server stand-in's opportunities.
 */
using ProtoBuf.Grpc;
using CYVITIX.Directory.Contract.Models;
using CYVITIX.Directory.Contract.Models.Opportunity;
using CYVITIX.Directory.Contract.Services;

namespace CYVITIX.Directory.Server;

/// <summary>
/// Every call locks the shared DirectoryStore list. Listing filters names by keyword, writes
/// account names onto the stored results, then pages them. Update keeps each field the request
/// leaves null, but always takes Amount. Create builds the record before it locks to add it.
/// </summary>
public class OpportunityService(DirectoryStore store) : IOpportunityService
{
    public Task<GetAllOpportunitiesResponse> GetAllOpportunitiesAsync(GetAllOpportunitiesRequest request, CallContext context = default)
    {
        lock (store)
        {
            var opportunities = store.Opportunities.Where(o => DirectoryStore.Matches(request.Query, o.Name)).ToList();
            foreach (var result in opportunities)
                result.AccountName = store.AccountName(result.Item.AccountId);
            var (data, pagination) = DirectoryStore.Page(opportunities, request.PagedData);
            return Task.FromResult(new GetAllOpportunitiesResponse(pagination, data));
        }
    }

    public Task<GetOpportunityResponse> GetOpportunityAsync(GetOpportunityRequest request, CallContext context = default)
    {
        lock (store)
        {
            var result = store.Opportunities.Find(o => o.Id == request.OpportunityId);
            return Task.FromResult(result == null
                ? new GetOpportunityResponse(DirectoryStore.NotFound("Opportunity", request.OpportunityId))
                : new GetOpportunityResponse(result.Item));
        }
    }

    public Task<DeleteOpportunityResponse> DeleteOpportunityAsync(DeleteOpportunityRequest request, CallContext context = default)
    {
        lock (store)
        {
            return Task.FromResult(store.Opportunities.RemoveAll(o => o.Id == request.OpportunityId) == 0
                ? new DeleteOpportunityResponse(DirectoryStore.NotFound("Opportunity", request.OpportunityId))
                : new DeleteOpportunityResponse(true));
        }
    }

    public Task<UpdateOpportunityResponse> UpdateOpportunityAsync(UpdateOpportunityCommandRequest request, CallContext context = default)
    {
        lock (store)
        {
            var result = store.Opportunities.Find(o => o.Id == request.OpportunityId);
            if (result == null)
                return Task.FromResult(new UpdateOpportunityResponse(DirectoryStore.NotFound("Opportunity", request.OpportunityId)));

            result.OwnerId = request.OwnerId ?? result.OwnerId;
            result.Item.AccountId = request.AccountId ?? result.Item.AccountId;
            result.Name = request.Name ?? result.Name;
            result.Description = request.Description ?? result.Description;
            result.Item.Amount = request.Amount;
            result.Item.CloseDate = request.CloseDate ?? result.Item.CloseDate;
            result.Item.ContactId = request.ContactId ?? result.Item.ContactId;
            result.LastModifiedDate = DateTime.UtcNow;
            return Task.FromResult(new UpdateOpportunityResponse(ToItem(result)));
        }
    }

    public Task<CreateOpportunityResponse> CreateOpportunityAsync(CreateOpportunityCommandRequest request, CallContext context = default)
    {
        var result = new OpportunityResult
        {
            Id = DirectoryStore.NewId(),
            Name = request.Name,
            Description = request.Description,
            OwnerId = request.OwnerId,
            CreatedDate = DateTime.UtcNow,
            Item = new CrmOpportunityData
            {
                ContactId = request.ContactId,
                AccountId = request.AccountId,
                CloseDate = request.CloseDate ?? default,
                Amount = request.Amount
            },
            CustomField = request.CustomFieldData ?? new Dictionary<string, string>()
        };
        lock (store)
            store.Opportunities.Add(result);
        return Task.FromResult(new CreateOpportunityResponse(ToItem(result)));
    }

    private static CRMItemData<CrmOpportunityData> ToItem(OpportunityResult result) => new()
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

/*
 * The Directory server stand-in's parties: the people behind phone numbers, per tenant, keyed by
 * their E.164 phone.
 */
using ProtoBuf.Grpc;
using CYVITIX.Directory.Contract.Models.Party;
using CYVITIX.Directory.Contract.Services;

namespace CYVITIX.Directory.Server;

/// <summary>
/// Every call locks the shared DirectoryStore list, and the first match in that list wins. Lookups
/// go by tenant code plus id, or by tenant code plus a phone equal to the main or mobile number.
/// Each added party gets a new id. Find-or-create falls back to the phone as display name. Updates
/// change only the fields the request supplies, and rebuild the display name when first plus last
/// name is not blank.
/// </summary>
public class PartyService(DirectoryStore store) : IPartyService
{
    public Task<FindPartyByPhoneResponse> FindByPhoneAsync(FindPartyByPhoneRequest request, CallContext context = default)
    {
        lock (store)
        {
            var party = FindByPhone(request.TenantCode, request.PhoneE164);
            return Task.FromResult(new FindPartyByPhoneResponse { Found = party != null, Party = party?.Data });
        }
    }

    public Task<FindOrCreatePartyResponse> FindOrCreateByPhoneAsync(FindOrCreatePartyRequest request, CallContext context = default)
    {
        lock (store)
        {
            var party = FindByPhone(request.TenantCode, request.PhoneE164);
            var created = party == null;
            if (created)
            {
                party = Add(new PartyData { TenantCode = request.TenantCode, DisplayName = request.DisplayName ?? request.PhoneE164 },
                    request.PhoneE164, null);
            }
            return Task.FromResult(new FindOrCreatePartyResponse { Created = created, Party = party.Data });
        }
    }

    public Task<CreatePartyResponse> CreatePartyAsync(CreatePartyRequest request, CallContext context = default)
    {
        var data = new PartyData
        {
            TenantCode = request.TenantCode,
            DisplayName = request.DisplayName ?? $"{request.FirstName} {request.LastName}".Trim(),
            FirstName = request.FirstName,
            LastName = request.LastName,
            Email = request.Email,
            PartyType = request.PartyType,
            PhotoUrl = request.PhotoUrl,
            JobTitle = request.JobTitle
        };
        lock (store)
            return Task.FromResult(new CreatePartyResponse { Party = Add(data, request.Phone, request.MobilePhone).Data });
    }

    public Task<UpdatePartyStatsResponse> UpdatePartyStatsAsync(UpdatePartyStatsRequest request, CallContext context = default)
    {
        lock (store)
        {
            var party = Find(request.TenantCode, request.PartyId);
            if (party == null)
                return Task.FromResult(new UpdatePartyStatsResponse(DirectoryStore.NotFound("Party", request.PartyId)));

            if (request.IncrementCallCount)
                party.Data.TotalCallCount++;
            if (request.UpdateLastCalledUtc)
                party.LastCalledUtc = DateTime.UtcNow.ToString("O");
            party.LastCallSentiment = request.Sentiment ?? party.LastCallSentiment;
            party.TotalBookmarkCount = request.BookmarkCount ?? party.TotalBookmarkCount;
            return Task.FromResult(new UpdatePartyStatsResponse
            {
                Success = true,
                TotalCallCount = party.Data.TotalCallCount,
                TotalBookmarkCount = party.TotalBookmarkCount,
                LastCalledUtc = party.LastCalledUtc,
                LastCallSentiment = party.LastCallSentiment
            });
        }
    }

    public Task<UpdatePartyFromCustomerDataResponse> UpdatePartyFromCustomerDataAsync(UpdatePartyFromCustomerDataRequest request, CallContext context = default)
    {
        lock (store)
        {
            var party = Find(request.TenantCode, request.PartyId);
            if (party == null)
                return Task.FromResult(new UpdatePartyFromCustomerDataResponse(DirectoryStore.NotFound("Party", request.PartyId)));

            party.Data.FirstName = request.FirstName ?? party.Data.FirstName;
            party.Data.LastName = request.LastName ?? party.Data.LastName;
            party.Data.Email = request.Email ?? party.Data.Email;
            party.Phone = request.Phone ?? party.Phone;
            party.MobilePhone = request.MobilePhone ?? party.MobilePhone;
            var name = $"{party.Data.FirstName} {party.Data.LastName}".Trim();
            if (name.Length > 0)
                party.Data.DisplayName = name;
            return Task.FromResult(new UpdatePartyFromCustomerDataResponse { Success = true, DisplayName = party.Data.DisplayName });
        }
    }

    private PartyRecord Find(string tenantCode, string partyId) =>
        store.Parties.Find(p => p.Data.TenantCode == tenantCode && p.Data.Id == partyId);

    private PartyRecord FindByPhone(string tenantCode, string phone) =>
        store.Parties.Find(p => p.Data.TenantCode == tenantCode && (p.Phone == phone || p.MobilePhone == phone));

    private PartyRecord Add(PartyData data, string phone, string mobilePhone)
    {
        data.Id = DirectoryStore.NewId();
        var party = new PartyRecord { Data = data, Phone = phone, MobilePhone = mobilePhone };
        store.Parties.Add(party);
        return party;
    }
}

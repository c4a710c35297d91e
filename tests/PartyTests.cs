/*
 * Calls the party service over gRPC directly instead of through HTTP, getting it from the
 * Gateway's service container through its discovery entry. Each test asks PartyServiceAsync for
 * the client and then creates or finds parties by phone and tenant. The tests check that lookups,
 * stats updates and renames are scoped to the tenant given in each request.
 */
using Microsoft.Extensions.DependencyInjection;
using CYVITIX.Directory.Contract.Models.Party;
using CYVITIX.Directory.Contract.Services;
using CYVITIX.Service.Base.Services.Discovery;
using Grpc.Core;
using Xunit;

namespace CYVITIX.Directory.Tests;

[Collection("Directory")]
public class PartyTests(DirectoryFixture directory)
{
    /// <summary>
    /// Checks that the Gateway registered DiscoverablePartyService for the discovery interface,
    /// then asks that entry for the service client.
    /// </summary>
    private Task<IPartyService> PartyServiceAsync()
    {
        var discovery = directory.Gateway.Services.GetRequiredService<IDiscoverableService<IPartyService>>();
        Assert.IsType<DiscoverablePartyService>(discovery);
        return discovery.GetServiceAsync();
    }

    [Fact]
    public async Task Find_or_create_creates_once_per_tenant()
    {
        var parties = await PartyServiceAsync();

        // The second call in t1 finds the party from the first, so Created is false despite the
        // different DisplayName. The same phone in t2 creates a new party.
        var created = await parties.FindOrCreateByPhoneAsync(new FindOrCreatePartyRequest { PhoneE164 = "+4911100", TenantCode = "t1", DisplayName = "Caller" });
        var again = await parties.FindOrCreateByPhoneAsync(new FindOrCreatePartyRequest { PhoneE164 = "+4911100", TenantCode = "t1", DisplayName = "Other" });
        var elsewhere = await parties.FindOrCreateByPhoneAsync(new FindOrCreatePartyRequest { PhoneE164 = "+4911100", TenantCode = "t2" });

        Assert.True(created.Created);
        Assert.Equal("Caller", created.Party.DisplayName);
        Assert.False(again.Created);
        Assert.Equal(created.Party.Id, again.Party.Id);
        Assert.True(elsewhere.Created);
    }

    [Fact]
    public async Task Create_then_find_by_phone()
    {
        var parties = await PartyServiceAsync();
        // The party is created with a mobile phone, and FindByPhone matches that field.
        var created = await parties.CreatePartyAsync(new CreatePartyRequest { TenantCode = "t1", FirstName = "Ada", LastName = "Byron", MobilePhone = "+4911200" });

        var found = await parties.FindByPhoneAsync(new FindPartyByPhoneRequest { PhoneE164 = "+4911200", TenantCode = "t1" });
        var missing = await parties.FindByPhoneAsync(new FindPartyByPhoneRequest { PhoneE164 = "+4911299", TenantCode = "t1" });

        Assert.True(found.Found);
        Assert.Equal(created.Party.Id, found.Party.Id);
        // DisplayName joins the first and last names with a space.
        Assert.Equal("Ada Byron", found.Party.DisplayName);
        Assert.False(missing.Found);
    }

    [Fact]
    public async Task Update_stats_counts_calls_and_sets_the_rest_when_asked()
    {
        var parties = await PartyServiceAsync();
        var party = (await parties.FindOrCreateByPhoneAsync(new FindOrCreatePartyRequest { PhoneE164 = "+4911300", TenantCode = "t1" })).Party;

        // The first call sets the sentiment and a bookmark count of 2, and the second sends
        // neither. The asserts show both are kept, while each call adds one to the call count,
        // giving 2.
        await parties.UpdatePartyStatsAsync(new UpdatePartyStatsRequest { PartyId = party.Id, TenantCode = "t1", IncrementCallCount = true, Sentiment = "positive", BookmarkCount = 2 });
        var stats = await parties.UpdatePartyStatsAsync(new UpdatePartyStatsRequest { PartyId = party.Id, TenantCode = "t1", IncrementCallCount = true, UpdateLastCalledUtc = true });

        Assert.True(stats.Success);
        Assert.Equal(2, stats.TotalCallCount);
        Assert.Equal(2, stats.TotalBookmarkCount);
        Assert.Equal("positive", stats.LastCallSentiment);
        // LastCalledUtc is filled after the call that sets UpdateLastCalledUtc.
        Assert.False(string.IsNullOrEmpty(stats.LastCalledUtc));

        // The same party id under another tenant is not found, and the answer reports a gRPC
        // NotFound code in Error instead of throwing.
        var unknown = await parties.UpdatePartyStatsAsync(new UpdatePartyStatsRequest { PartyId = party.Id, TenantCode = "t2" });
        Assert.Equal(StatusCode.NotFound, unknown.Error.Code);
    }

    [Fact]
    public async Task Update_from_customer_data_renames_the_party()
    {
        var parties = await PartyServiceAsync();
        var party = (await parties.FindOrCreateByPhoneAsync(new FindOrCreatePartyRequest { PhoneE164 = "+4911400", TenantCode = "t1" })).Party;

        var updated = await parties.UpdatePartyFromCustomerDataAsync(new UpdatePartyFromCustomerDataRequest
        {
            PartyId = party.Id, TenantCode = "t1", FirstName = "Grace", LastName = "Hopper", Phone = "+4911401", Email = "g@h.io"
        });

        Assert.True(updated.Success);
        Assert.Equal("Grace Hopper", updated.DisplayName);
        // The new Phone becomes a number by which the party can be found in t1.
        Assert.True((await parties.FindByPhoneAsync(new FindPartyByPhoneRequest { PhoneE164 = "+4911401", TenantCode = "t1" })).Found);
    }
}

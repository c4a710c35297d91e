/*
 * Exercises the accounts REST routes end to end through DirectoryFixture, whose calls take an
 * expected status code and return the answer's JSON. The tests cover keyword search with paging,
 * read, update and delete by route id, and 404 for unknown ids. They also check 401 for a request
 * without a user, and 503 from a gateway started with no service address.
 */
using System.Net;
using Xunit;

namespace CYVITIX.Directory.Tests;

[Collection("Directory")]
public class AccountsTests(DirectoryFixture directory)
{
    /// <summary>
    /// Posts a new account and returns the id from the data object of the answer, so each test
    /// works on accounts it made itself.
    /// </summary>
    private async Task<string> CreateAsync(string name) =>
        (await directory.PostAsync("/api/v1/accounts", new { name })).GetProperty("data").Text("id");

    [Fact]
    public async Task Create_then_list_matches_keyword_and_pages()
    {
        var first = await CreateAsync("Zephyr One");
        var second = await CreateAsync("zephyr two");
        await CreateAsync("Other");

        // The keyword is in upper case while the names are mixed case. Both Zephyr accounts must
        // therefore match case-insensitively, in creation order, and Other must not; total counts
        // only the matches.
        var all = await directory.GetAsync("/api/v1/accounts?keyword=ZEPHYR");
        Assert.Equal(new[] { first, second }, all.GetProperty("data").Texts("id"));
        Assert.Equal(2, all.GetProperty("pagination").GetProperty("total").GetInt32());

        // With offset 1 and limit 1, only the second of the two matches comes back, while total
        // still reports 2, the count before paging.
        var page = await directory.GetAsync("/api/v1/accounts?keyword=zephyr&limit=1&offset=1");
        Assert.Equal(new[] { second }, page.GetProperty("data").Texts("id"));
        Assert.Equal(2, page.GetProperty("pagination").GetProperty("total").GetInt32());
    }

    [Fact]
    public async Task Read_update_and_delete_use_the_route_id()
    {
        var id = await CreateAsync("Acme");
        Assert.Equal("Acme", (await directory.GetAsync($"/api/v1/accounts/{id}")).GetProperty("data").Text("name"));

        var updated = await directory.PutAsync($"/api/v1/accounts/{id}", new { name = "Acme 2" });
        Assert.Equal(id, updated.GetProperty("data").Text("id"));
        Assert.Equal("Acme 2", (await directory.GetAsync($"/api/v1/accounts/{id}")).GetProperty("data").Text("name"));

        // The delete must report isDeleted, and a later read of the same id must then answer 404.
        var deleted = await directory.DeleteAsync($"/api/v1/accounts/{id}");
        Assert.True(deleted.GetProperty("data").GetProperty("isDeleted").GetBoolean());
        await directory.GetAsync($"/api/v1/accounts/{id}", HttpStatusCode.NotFound);
    }

    [Fact]
    public async Task Unknown_account_is_not_found()
    {
        // An unknown id gives 404 for read, update and delete alike, and the error message for the
        // read includes the id.
        var answer = await directory.GetAsync("/api/v1/accounts/nope", HttpStatusCode.NotFound);
        Assert.Contains("nope", answer.Text("message"));
        await directory.PutAsync("/api/v1/accounts/nope", new { name = "x" }, HttpStatusCode.NotFound);
        await directory.DeleteAsync("/api/v1/accounts/nope", expected: HttpStatusCode.NotFound);
    }

    [Fact]
    public async Task Request_without_user_is_unauthorized()
    {
        await directory.GetAsync("/api/v1/accounts", HttpStatusCode.Unauthorized, userId: null);
    }

    [Fact]
    public async Task Without_a_service_address_the_service_is_unavailable()
    {
        // This extra gateway has an empty service address, so the request must get 503 with
        // IAccountsService named in the body; await using disposes the gateway when the test ends.
        await using var gateway = await DirectoryFixture.StartGatewayAsync(string.Empty);
        using var client = DirectoryFixture.Client(gateway);

        var response = await client.GetAsync("/api/v1/accounts");

        Assert.Equal(HttpStatusCode.ServiceUnavailable, response.StatusCode);
        Assert.Contains("IAccountsService", await response.Content.ReadAsStringAsync());
    }
}

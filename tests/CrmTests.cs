/*
 * Drives the CRM case, opportunity and custom-field routes through the Gateway using the shared
 * DirectoryFixture. The two helpers create cases and opportunities, each with one custom field
 * value. The tests then list, read, update and delete these records and read the values back by
 * document type. Custom field definitions are written and read under two tenant codes to show that
 * one tenant's definitions do not reach another.
 */
using System.Net;
using System.Text.Json;
using Xunit;

namespace CYVITIX.Directory.Tests;

[Collection("Directory")]
public class CrmTests(DirectoryFixture directory)
{
    /// <summary>
    /// Creates a case for contactId "c1" by default, with a severity custom field, and returns the
    /// new case's id.
    /// </summary>
    private async Task<string> CreateCaseAsync(string subject, string contactId = "c1") =>
        (await directory.PostAsync("/api/v1/crm/case", new
        {
            contactId,
            subject,
            description = "printer",
            customFieldData = new Dictionary<string, string> { ["severity"] = "high" }
        })).GetProperty("data").Text("id");

    /// <summary>
    /// Creates an opportunity with a decimal amount and a source custom field, and returns its id.
    /// </summary>
    private async Task<string> CreateOpportunityAsync(string name) =>
        (await directory.PostAsync("/api/v1/crm/opportunity", new
        {
            contactId = "c1",
            name,
            amount = 250.5m,
            closeDate = "2027-03-01T00:00:00",
            customFieldData = new Dictionary<string, string> { ["source"] = "web" }
        })).GetProperty("data").Text("id");

    [Fact]
    public async Task Case_create_then_list_by_query_ordered_and_paged()
    {
        await CreateCaseAsync("Quasar alpha");
        // The query below is sent in capitals and must match both subjects ignoring case.
        var second = await CreateCaseAsync("quasar beta");

        // Ordered by name descending, "quasar beta" sorts before "Quasar alpha", so the one-row
        // page holds the second case while total still counts 2.
        var list = await directory.GetAsync("/api/v1/crm/case?query=QUASAR&orderBy=name&order=desc&pageSize=1");
        Assert.Equal(new[] { second }, list.GetProperty("data").Texts("id"));
        Assert.Equal(2, list.GetProperty("pagination").GetProperty("total").GetInt32());

        // With no order given the sort is ascending, so offset 1 lands on the second case again.
        var next = await directory.GetAsync("/api/v1/crm/case?query=quasar&orderBy=name&pageSize=1&pageOffset=1");
        Assert.Equal(new[] { second }, next.GetProperty("data").Texts("id"));
    }

    [Fact]
    public async Task Case_read_update_delete()
    {
        var id = await CreateCaseAsync("Jammed");
        var read = await directory.GetAsync($"/api/v1/crm/case/{id}");
        Assert.Equal("Jammed", read.GetProperty("data").Text("subject"));
        // caseNumber was not sent in the request; the server assigns it.
        Assert.False(string.IsNullOrEmpty(read.GetProperty("data").Text("caseNumber")));

        // The PUT answer wraps the case in item, unlike the GET answer.
        var updated = await directory.PutAsync($"/api/v1/crm/case/{id}", new { subject = "Unjammed", description = "done", priority = "low" });
        Assert.Equal("Unjammed", updated.GetProperty("data").GetProperty("item").Text("subject"));
        Assert.Equal("low", (await directory.GetAsync($"/api/v1/crm/case/{id}")).GetProperty("data").Text("priority"));

        Assert.True((await directory.DeleteAsync($"/api/v1/crm/case/{id}")).GetProperty("data").GetProperty("isDeleted").GetBoolean());
        await directory.GetAsync($"/api/v1/crm/case/{id}", HttpStatusCode.NotFound);
    }

    [Fact]
    public async Task Case_errors()
    {
        // Without a subject the create is refused, and the errors object names the Subject field.
        var invalid = await directory.PostAsync("/api/v1/crm/case", new { contactId = "c1", description = "no subject" }, HttpStatusCode.BadRequest);
        Assert.True(invalid.GetProperty("errors").TryGetProperty("Subject", out _));
        await directory.PutAsync("/api/v1/crm/case/nope", new { subject = "s", description = "d" }, HttpStatusCode.NotFound);
        await directory.DeleteAsync("/api/v1/crm/case/nope", expected: HttpStatusCode.NotFound);
        // A negative page size or page offset is rejected with 400 rather than ignored.
        await directory.GetAsync("/api/v1/crm/case?pageSize=-1", HttpStatusCode.BadRequest);
        await directory.GetAsync("/api/v1/crm/opportunity?pageOffset=-1", HttpStatusCode.BadRequest);
    }

    [Fact]
    public async Task Opportunity_create_list_read_update_delete()
    {
        var id = await CreateOpportunityAsync("Nebula deal");
        var list = await directory.GetAsync("/api/v1/crm/opportunity?query=nebula");
        Assert.Equal(new[] { id }, list.GetProperty("data").Texts("id"));

        var read = await directory.GetAsync($"/api/v1/crm/opportunity/{id}");
        // The amount 250.5 round-trips as a decimal.
        Assert.Equal(250.5m, read.GetProperty("data").GetProperty("amount").GetDecimal());

        var updated = await directory.PutAsync($"/api/v1/crm/opportunity/{id}", new { name = "Nebula deal 2", amount = 300 });
        Assert.Equal("Nebula deal 2", updated.GetProperty("data").Text("name"));
        // The update answer shows name at the data level and the amount under item.
        Assert.Equal(300, updated.GetProperty("data").GetProperty("item").GetProperty("amount").GetDecimal());

        await directory.DeleteAsync($"/api/v1/crm/opportunity/{id}");
        await directory.GetAsync($"/api/v1/crm/opportunity/{id}", HttpStatusCode.NotFound);
        // After the delete, a PUT to the same id answers 404 as well.
        await directory.PutAsync($"/api/v1/crm/opportunity/{id}", new { name = "x" }, HttpStatusCode.NotFound);
    }

    [Fact]
    public async Task Custom_field_definitions_are_kept_per_tenant()
    {
        var definitions = new
        {
            customFields = new Dictionary<string, object>
            {
                ["contact"] = new { items = new[] { new { remoteId = "tier", label = "Tier", ordinal = 1 } } }
            }
        };
        // Definitions are keyed by document type, and the tenant is sent in the X-Tenant-Code
        // header.
        await directory.SendAsync(HttpMethod.Post, "/api/v1/customfields", definitions, tenantCode: "tenant-a");

        var own = (await directory.GetAsync("/api/v1/customfields", tenantCode: "tenant-a")).GetProperty("data");
        Assert.Equal("Tier", own.GetProperty("customFields").GetProperty("contact").GetProperty("items")[0].Text("label"));
        // Saving the definitions sets lastModifiedDate.
        Assert.NotEqual(JsonValueKind.Null, own.GetProperty("lastModifiedDate").ValueKind);

        var other = (await directory.GetAsync("/api/v1/customfields", tenantCode: "tenant-b")).GetProperty("data");
        // tenant-b saved nothing, so its customFields object has no properties.
        Assert.Empty(other.GetProperty("customFields").EnumerateObject());
    }

    [Fact]
    public async Task Custom_field_values_of_a_document()
    {
        var caseId = await CreateCaseAsync("With fields");
        var opportunityId = await CreateOpportunityAsync("With fields");

        // Values given when the records were created come back by document type and id.
        Assert.Equal("high", (await directory.GetAsync($"/api/v1/customfields/case/{caseId}")).GetProperty("data").Text("severity"));
        Assert.Equal("web", (await directory.GetAsync($"/api/v1/customfields/opportunity/{opportunityId}")).GetProperty("data").Text("source"));
        await directory.GetAsync("/api/v1/customfields/case/nope", HttpStatusCode.NotFound);
    }
}

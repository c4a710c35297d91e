/*
 * Exercises the contact endpoints of the Gateway end to end through the shared DirectoryFixture,
 * one HTTP call per step, and checks the JSON answers. Each test first creates the contacts it
 * needs and then reads them back, because all classes in the Directory collection share one
 * running server and its data. Random tags and phone numbers keep one test's records out of
 * another test's keyword and phone searches. CreateAsync posts a contact under a chosen user and
 * hands back the created record's data element, so later steps can read its id and fields.
 */
using System.Net;
using System.Text.Json;
using Xunit;

namespace CYVITIX.Directory.Tests;

[Collection("Directory")]
public class ContactsTests(DirectoryFixture directory)
{
    private const string Contacts = "/api/v1/contacts";

    /// <summary>
    /// Takes the first 8 of the 32 hex digits of a new GUID (the "N" format has no hyphens), giving
    /// a tag such as "3f9a0c12" that keyword searches can match without hitting other tests'
    /// records.
    /// </summary>
    private static string Unique() => Guid.NewGuid().ToString("N")[..8];

    /// <summary>
    /// The lower bound is inclusive and the upper exclusive, so the result is "+" followed by
    /// exactly 11 digits, from "+10000000000" up to "+99999999998".
    /// </summary>
    private static string UniquePhone() => $"+{Random.Shared.NextInt64(10_000_000_000, 99_999_999_999)}";

    /// <summary>
    /// userId travels as the X-User-Id header, and the mobile list test shows that a contact made
    /// under a user is listed for that user.
    /// </summary>
    private async Task<JsonElement> CreateAsync(object contact, string userId = "u1") =>
        (await directory.PostAsync(Contacts, contact, userId: userId)).GetProperty("data");

    [Fact]
    public async Task List_matches_keyword_on_names_email_and_phones_or_phones_only()
    {
        var tag = Unique();
        // byName matches the tag only through its first name, and byPhone only through its email;
        // its mobile phone is random, so no other keyword reaches it.
        var byName = await CreateAsync(new { firstName = $"Name{tag}", phone = "+1000" });
        var byPhone = await CreateAsync(new { firstName = "Other", mobilePhone = UniquePhone(), email = $"{tag}@mail.io" });

        // The tag is sent upper-cased while it is stored in lower-case hex, so the search must
        // ignore case; both contacts come back, in the order they were created.
        var all = await directory.GetAsync($"{Contacts}?keyword={tag.ToUpperInvariant()}");
        Assert.Equal(new[] { byName.Text("id"), byPhone.Text("id") }, all.GetProperty("data").Texts("id"));

        var phone = byPhone.Text("mobilePhone");
        // EscapeDataString turns the leading "+" into %2B; left raw, the query string would decode
        // it as a space.
        var phonesOnly = await directory.GetAsync($"{Contacts}?keyword={Uri.EscapeDataString(phone)}&isSearchByPhone=true&limit=5");
        Assert.Equal(new[] { byPhone.Text("id") }, phonesOnly.GetProperty("data").Texts("id"));
        // With isSearchByPhone the same tag finds nothing, since the tag appears only in a name
        // and an email.
        Assert.Empty((await directory.GetAsync($"{Contacts}?keyword={tag}&isSearchByPhone=true")).GetProperty("data").EnumerateArray());
    }

    [Fact]
    public async Task Create_links_account_consents_and_custom_fields()
    {
        var account = (await directory.PostAsync("/api/v1/accounts", new { name = "Linked Ltd" })).GetProperty("data");
        // The contact is linked by the account's id, and the answer embeds the account, so its
        // name can be read without a second call.
        var contact = await CreateAsync(new
        {
            firstName = "Ann", accountId = account.Text("id"), callConsented = true,
            contactCustomFields = new Dictionary<string, string> { ["tier"] = "gold" }
        });

        Assert.Equal("Linked Ltd", contact.GetProperty("account").Text("name"));
        // Consents come back as numbers: the one sent as true reads 1, and the one not sent reads
        // 0.
        Assert.Equal(1, contact.GetProperty("gdprSettings").GetProperty("callConsent").GetInt32());
        Assert.Equal(0, contact.GetProperty("gdprSettings").GetProperty("smsConsent").GetInt32());
        // Custom field values are not part of the contact answer; they are read through the
        // customfields route by document type and contact id.
        Assert.Equal("gold", (await directory.GetAsync($"/api/v1/customfields/contact/{contact.Text("id")}")).GetProperty("data").Text("tier"));
    }

    [Fact]
    public async Task Update_gdpr_and_photo_change_the_contact()
    {
        var id = (await CreateAsync(new { firstName = "Bo", lastName = "Ray", email = "bo@x.io" })).Text("id");

        // The PUT carries only jobTitle, and the assert shows that the fields it omits keep their
        // earlier values instead of being cleared.
        var updated = (await directory.PutAsync($"{Contacts}/{id}", new { jobTitle = "Chief" })).GetProperty("data");
        Assert.Equal(("Bo", "Chief", "bo@x.io"), (updated.Text("firstName"), updated.Text("jobTitle"), updated.Text("email")));

        var gdpr = (await directory.PutAsync($"{Contacts}/{id}/gdpr", new { smsConsented = true })).GetProperty("data");
        Assert.Equal(1, gdpr.GetProperty("gdprSettings").GetProperty("smsConsent").GetInt32());

        // The upload URL is built from the Storage:PhotoUrl setting the fixture gives the server,
        // followed by the contact id and the requested extension.
        var upload = (await directory.GetAsync($"{Contacts}/{id}/photo?fileExtension=.png")).GetProperty("data");
        Assert.Equal($"http://photos.test/{id}.png", upload.Text("uploadUrl"));
        // Posting a photoUrl stores it on the contact, as the read that follows shows, and the
        // answer carries the contact's id.
        var photo = await directory.PostAsync($"{Contacts}/{id}/photo", new { photoUrl = "http://photos.test/me.png" });
        Assert.Equal("http://photos.test/me.png", (await directory.GetAsync($"{Contacts}/{id}")).GetProperty("data").Text("photoUrl"));
        Assert.Equal(id, photo.GetProperty("data").Text("id"));
    }

    [Fact]
    public async Task Deleted_contact_is_found_only_with_include_deleted()
    {
        var id = (await CreateAsync(new { firstName = "Gone" })).Text("id");

        // The delete is soft: the answer carries isDeleted true, and the record can still be read
        // with includeDeleted.
        Assert.True((await directory.DeleteAsync($"{Contacts}/{id}")).GetProperty("data").GetProperty("isDeleted").GetBoolean());

        await directory.GetAsync($"{Contacts}/{id}", HttpStatusCode.NotFound);
        Assert.Equal(id, (await directory.GetAsync($"{Contacts}/{id}?includeDeleted=true")).GetProperty("data").Text("id"));
        // A second delete of the same id answers 404, so delete does not act on contacts that are
        // already deleted.
        await directory.DeleteAsync($"{Contacts}/{id}", expected: HttpStatusCode.NotFound);
    }

    [Fact]
    public async Task Unknown_contact_is_not_found()
    {
        // Each route that takes a contact id answers 404 for an unknown id, including the v2
        // detail route, which takes the id as a query parameter.
        await directory.GetAsync($"{Contacts}/nope", HttpStatusCode.NotFound);
        await directory.PutAsync($"{Contacts}/nope", new { firstName = "x" }, HttpStatusCode.NotFound);
        await directory.GetAsync($"{Contacts}/nope/crm", HttpStatusCode.NotFound);
        await directory.GetAsync($"{Contacts}/nope/tickets", HttpStatusCode.NotFound);
        await directory.GetAsync("/api/v2/contacts/detail?contactId=nope", HttpStatusCode.NotFound);
    }

    [Fact]
    public async Task Delete_many_counts_the_contacts_it_deleted()
    {
        var first = (await CreateAsync(new { firstName = "One" })).Text("id");
        var second = (await CreateAsync(new { firstName = "Two" })).Text("id");

        // The ids go in the DELETE body; the unknown "nope" is skipped rather than failing the
        // call.
        var answer = await directory.DeleteAsync(Contacts, new { ids = new[] { first, second, "nope" } });

        // Only the two existing contacts are counted, so the count is 2, not the 3 ids sent.
        Assert.Equal(2, answer.GetProperty("data").GetProperty("deletedContactCount").GetInt32());
        await directory.GetAsync($"{Contacts}/{second}", HttpStatusCode.NotFound);
    }

    [Fact]
    public async Task Crm_data_and_tickets_are_the_cases_and_opportunities_that_name_the_contact()
    {
        var id = (await CreateAsync(new { firstName = "Client" })).Text("id");
        // The case and the opportunity name the contact only by contactId, and the crm and tickets
        // routes find them through that id.
        await directory.PostAsync("/api/v1/crm/case", new { contactId = id, subject = "Help", description = "d" });
        await directory.PostAsync("/api/v1/crm/opportunity", new { contactId = id, name = "Upsell", amount = 10 });

        var crm = (await directory.GetAsync($"{Contacts}/{id}/crm")).GetProperty("data");
        Assert.Equal("Help", crm.GetProperty("cases")[0].Text("subject"));
        Assert.Equal("Upsell", crm.GetProperty("opportunities")[0].Text("name"));

        // Tickets list the case first and then the opportunity: with limit 1 and offset 1 the
        // single row returned is the opportunity, while pagination.total still counts both.
        var tickets = await directory.GetAsync($"{Contacts}/{id}/tickets?limit=1&offset=1");
        Assert.Equal(new[] { "Opportunity" }, tickets.GetProperty("data").Texts("type"));
        Assert.Equal(2, tickets.GetProperty("pagination").GetProperty("total").GetInt32());
    }

    [Fact]
    public async Task Upload_creates_or_updates_by_remote_id()
    {
        var tag = Unique();
        var existing = (await CreateAsync(new { firstName = "Old", remoteId = $"r{tag}" })).Text("id");
        // The header names differ in case ("FirstName", "lastName"), so the import must match them
        // ignoring case. The first row's RemoteId matches the existing contact, and the second
        // row's matches none.
        var csv = $"FirstName,lastName,RemoteId\nNew,Name,r{tag}\nFresh,Row{tag},x{tag}\n";

        using var response = await UploadAsync(csv);

        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        // The matching row updated the existing contact in place instead of creating a new one.
        Assert.Equal("New", (await directory.GetAsync($"{Contacts}/{existing}")).GetProperty("data").Text("firstName"));
        // The unmatched row created a new contact, found here by its unique last name.
        Assert.Equal(new[] { "Fresh" }, (await directory.GetAsync($"{Contacts}?keyword=Row{tag}")).GetProperty("data").Texts("firstName"));
    }

    [Fact]
    public async Task Upload_without_a_header_or_a_file_is_a_bad_request()
    {
        // Without a header line the row cannot be mapped to fields, and the upload is refused with
        // 400.
        using var noHeader = await UploadAsync("Ann,Lee\n");
        Assert.Equal(HttpStatusCode.BadRequest, noHeader.StatusCode);

        // A raw client is used because SendAsync always sends JSON, and this request needs a
        // multipart form.
        using var client = DirectoryFixture.Client(directory.Gateway);
        // The form has a part, but not the ContactCSV file part the upload reads, so the answer is
        // 400.
        using var noFile = await client.PostAsync($"{Contacts}/upload", new MultipartFormDataContent { { new StringContent("x"), "other" } });
        Assert.Equal(HttpStatusCode.BadRequest, noFile.StatusCode);
    }

    /// <summary>
    /// Posts the text as a file part named ContactCSV and returns the raw response, so callers can
    /// check the status themselves.
    /// </summary>
    private async Task<HttpResponseMessage> UploadAsync(string csv)
    {
        using var client = DirectoryFixture.Client(directory.Gateway);
        var form = new MultipartFormDataContent { { new StringContent(csv), "ContactCSV", "contacts.csv" } };
        return await client.PostAsync($"{Contacts}/upload", form);
    }

    [Fact]
    public async Task Phone_number_change_replaces_phones_and_deletes_the_unknown_contact()
    {
        var id = (await CreateAsync(new { firstName = "Known", phone = "+1" })).Text("id");
        // An unknown contact is first made from a bare phone number, so that the phone change can
        // name it.
        var unknown = (await directory.PostAsync($"{Contacts}/unknowncontact", new { phoneNumber = UniquePhone() })).GetProperty("data").Text("id");

        // Both phone fields are replaced, and the unknown contact named by unknownContactId is
        // deleted in the same call.
        var changed = (await directory.PostAsync($"{Contacts}/{id}/phonenumber", new { phone = "+3", mobilePhone = "+4", unknownContactId = unknown })).GetProperty("data");

        Assert.Equal(("+3", "+4"), (changed.Text("phone"), changed.Text("mobilePhone")));
        await directory.GetAsync($"{Contacts}/{unknown}", HttpStatusCode.NotFound);
    }

    [Fact]
    public async Task Titles_are_distinct_and_paged()
    {
        var tag = Unique();
        // Two contacts share one title, yet the title must appear only once; limit 1000 keeps it
        // on the first page despite titles left by other tests.
        await CreateAsync(new { title = $"Title{tag}" });
        await CreateAsync(new { title = $"Title{tag}" });

        var titles = await directory.GetAsync($"{Contacts}/title?limit=1000");
        Assert.Single(titles.GetProperty("data").EnumerateArray(), title => title.GetString() == $"Title{tag}");
    }

    [Fact]
    public async Task Search_applies_every_filter_given()
    {
        var tag = Unique();
        // Only lead matches all three filters: the second contact lacks contactType 1, and the
        // third has the title CEO.
        var lead = (await CreateAsync(new { firstName = $"S{tag}", title = "CTO", contactType = 1 })).Text("id");
        await CreateAsync(new { firstName = $"S{tag}", title = "CTO" });
        await CreateAsync(new { firstName = $"S{tag}", title = "CEO", contactType = 1 });

        // The filters combine with AND, and title matching ignores case, since "cto" finds "CTO".
        var found = await directory.PostAsync($"{Contacts}/search?limit=10", new { keywords = new[] { tag }, titles = new[] { "cto" }, contactTypes = new[] { 1 } });

        Assert.Equal(new[] { lead }, found.GetProperty("data").Texts("id"));
        // A createdDateFrom of tomorrow excludes every contact, including those that match the
        // keyword.
        var none = await directory.PostAsync($"{Contacts}/search", new { keywords = new[] { tag }, createdDateFrom = DateTime.UtcNow.AddDays(1) });
        Assert.Empty(none.GetProperty("data").EnumerateArray());
    }

    [Fact]
    public async Task By_phone_and_by_ids()
    {
        var phone = UniquePhone();
        var first = (await CreateAsync(new { firstName = "P1", mobilePhone = phone })).Text("id");
        var second = (await CreateAsync(new { firstName = "P2" })).Text("id");

        // The phone goes in the path, escaped so that its "+" survives.
        var byPhone = await directory.GetAsync($"{Contacts}/search/{Uri.EscapeDataString(phone)}");
        Assert.Equal(new[] { first }, byPhone.GetProperty("data").Texts("id"));

        // The ids are sent as second, first but come back as first, second, so the answer does not
        // follow the order of the request.
        var byIds = await directory.PostAsync($"{Contacts}/contactIds", new { contactIds = new[] { second, first } });
        Assert.Equal(new[] { first, second }, byIds.GetProperty("data").Texts("id"));
    }

    [Fact]
    public async Task Unknown_contact_is_found_by_id_then_phone_else_created()
    {
        var phone = UniquePhone();
        var created = (await directory.PostAsync($"{Contacts}/unknowncontact", new { phoneNumber = phone })).GetProperty("data");
        // A contact created this way has contactType 2.
        Assert.Equal(2, created.GetProperty("contactType").GetInt32());

        // A second call with the same phone finds the contact made above instead of creating
        // another.
        var byPhone = (await directory.PostAsync($"{Contacts}/unknowncontact", new { phoneNumber = phone })).GetProperty("data");
        Assert.Equal(created.Text("id"), byPhone.Text("id"));

        var known = (await CreateAsync(new { firstName = "Known" })).Text("id");
        // When contactId names an existing contact, it wins over the phone number, which belongs
        // to a different contact.
        var byId = (await directory.PostAsync($"{Contacts}/unknowncontact", new { phoneNumber = phone, contactId = known })).GetProperty("data");
        Assert.Equal(known, byId.Text("id"));
    }

    [Fact]
    public async Task Mobile_list_shows_the_signed_in_users_contacts_unless_another_is_named()
    {
        var user = $"user{Unique()}";
        // mine is created under the new user, and Theirs under the default u1.
        var mine = (await CreateAsync(new { firstName = "Mine", lastName = "Own", mobilePhone = "+71" }, user)).Text("id");
        await CreateAsync(new { firstName = "Theirs" });

        // With no userId parameter the list is scoped to the X-User-Id header, so only mine
        // appears. The v2 answer calls the id contactId and joins the first and last names into
        // name.
        var list = await directory.GetAsync("/api/v2/contacts", userId: user);
        Assert.Equal(new[] { mine }, list.GetProperty("data").Texts("contactId"));
        Assert.Equal("Mine Own", list.GetProperty("data")[0].Text("name"));

        // The header here is the default u1, but the userId parameter names the other user and
        // wins. The keyword "own" matches the last name "Own" ignoring case, and a syncFrom five
        // minutes back keeps the contact just created.
        var named = await directory.GetAsync($"/api/v2/contacts?userId={user}&keyword=own&syncFrom={DateTime.UtcNow.AddMinutes(-5):O}");
        Assert.Equal(new[] { mine }, named.GetProperty("data").Texts("contactId"));
        // A fromDate of tomorrow leaves nothing in the list.
        var later = await directory.GetAsync($"/api/v2/contacts?userId={user}&fromDate={DateTime.UtcNow.AddDays(1):O}");
        Assert.Empty(later.GetProperty("data").EnumerateArray());
    }

    [Fact]
    public async Task Mobile_detail_by_id_or_phone_and_settings()
    {
        var phone = UniquePhone();
        // The anonymous member takes its name, phone, from the local variable, so this sets the
        // contact's phone field.
        var id = (await CreateAsync(new { firstName = "Dee", lastName = "Tail", phone })).Text("id");

        // Looked up by phone, the detail shows contactId and a displayName made of the first and
        // last names joined.
        var byPhone = (await directory.GetAsync($"/api/v2/contacts/detail?phoneNumber={Uri.EscapeDataString(phone)}")).GetProperty("data");
        Assert.Equal((id, "Dee Tail"), (byPhone.Text("contactId"), byPhone.Text("displayName")));

        // The request flag recordAndTranscriptCallsEnable is answered as recordAndTranscribe, and
        // the detail read afterwards shows that it was stored.
        var settings = (await directory.SendAsync(HttpMethod.Put, $"/api/v2/contacts/{id}/settings", new { recordAndTranscriptCallsEnable = true })).GetProperty("data");
        Assert.True(settings.GetProperty("recordAndTranscribe").GetBoolean());
        Assert.True((await directory.GetAsync($"/api/v2/contacts/detail?contactId={id}")).GetProperty("data").GetProperty("recordAndTranscribe").GetBoolean());
    }
}

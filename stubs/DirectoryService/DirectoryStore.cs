/*
 * The Directory server stand-in's data, in memory, and the rules its operations share: ids,
 * not-found errors, keyword matching and paging.
 */
using System.Reflection;
using Grpc.Core;
using ProtoBuf.Grpc;
using CYVITIX.Directory.Contract.Models.Accounts;
using CYVITIX.Directory.Contract.Models.Case;
using CYVITIX.Directory.Contract.Models.Contacts;
using CYVITIX.Directory.Contract.Models.CustomField.Data;
using CYVITIX.Directory.Contract.Models.Opportunity;
using CYVITIX.Directory.Contract.Models.Party;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Request;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Server;

public class ContactRecord
{
    public ContactData Data { get; set; }
    public bool IsDeleted { get; set; }
    public bool RecordAndTranscribe { get; set; }
}

public class PartyRecord
{
    public PartyData Data { get; set; }
    public string Phone { get; set; }
    public string MobilePhone { get; set; }
    public string LastCalledUtc { get; set; }
    public string LastCallSentiment { get; set; }
    public int TotalBookmarkCount { get; set; }
}

/// <summary>
/// One store for all operations; callers lock it while they read or change it.
/// </summary>
public class DirectoryStore
{
    public List<AccountData> Accounts { get; } = new();
    public List<ContactRecord> Contacts { get; } = new();
    public List<CaseResult> Cases { get; } = new();
    public List<OpportunityResult> Opportunities { get; } = new();
    public Dictionary<string, CustomFieldsDefinitionData> CustomFieldDefinitions { get; } = new();
    public List<PartyRecord> Parties { get; } = new();

    public string AccountName(string accountId) => Accounts.Find(a => a.Id == accountId)?.Name ?? string.Empty;

    public string ContactName(string contactId) =>
        Contacts.Find(c => c.Data.Id == contactId) is { } contact ? FullName(contact.Data) : string.Empty;

    public static string FullName(ContactData contact) => $"{contact.FirstName} {contact.LastName}".Trim();

    public static string NewId() => Guid.NewGuid().ToString("N");

    public static GrpcError NotFound(string what, string id) => new(StatusCode.NotFound, $"{what} '{id}' was not found");

    public static string Caller(CallContext context, string key) => context.RequestHeaders?.GetValue(key);

    /// <summary>
    /// True when no keyword is given, or when one of the values holds it, case-insensitive.
    /// </summary>
    public static bool Matches(string keyword, params string[] values) =>
        string.IsNullOrEmpty(keyword) || values.Any(value => value?.Contains(keyword, StringComparison.OrdinalIgnoreCase) == true);

    /// <summary>
    /// Orders by the property that OrderBy names (if any), skips Offset items and takes at most
    /// Limit (0: all).
    /// </summary>
    public static (T[] Data, PaginationData Pagination) Page<T>(IEnumerable<T> items, GrpcPagedRequest paged)
    {
        paged ??= new GrpcPagedRequest();
        var all = items.ToList();
        var property = string.IsNullOrEmpty(paged.OrderBy)
            ? null
            : typeof(T).GetProperty(paged.OrderBy, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
        if (property != null)
        {
            all = string.Equals(paged.OrderDirection, "desc", StringComparison.OrdinalIgnoreCase)
                ? all.OrderByDescending(item => property.GetValue(item)).ToList()
                : all.OrderBy(item => property.GetValue(item)).ToList();
        }

        var page = all.Skip((int)paged.Offset);
        if (paged.Limit > 0)
            page = page.Take((int)paged.Limit);
        return (page.ToArray(), new PaginationData { Limit = paged.Limit, Offset = paged.Offset, Total = all.Count });
    }
}

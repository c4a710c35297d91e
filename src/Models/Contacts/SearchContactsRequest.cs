/*
 * Contact search request that combines keyword, contact type, title and account filters with an
 * optional creation-date range and paging.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models.Request;
using CYVITIX.Service.Datastore.Postgres.Enums;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class SearchContactsRequest
{
    /// <summary>
    /// Runs after the default! initializer, so a newly built request always has non-null paging
    /// settings.
    /// </summary>
    public SearchContactsRequest()
    {
        PagedData = new GrpcPagedRequest();
    }

    /// <summary>
    /// Each filter array starts null, and an unset date bound stays null.
    /// </summary>
    [DataMember(Order = 1)]
    public string[]? Keywords { get; set; } = default!;

    [DataMember(Order = 2)]
    public ContactType[]? ContactTypes { get; set; } = default!;

    [DataMember(Order = 3)]
    public string[]? Titles { get; set; } = default!;

    [DataMember(Order = 4)]
    public string[]? AccountIds { get; set; } = default!;

    [DataMember(Order = 5)]
    public DateTime? CreatedDateFrom { get; set; } 
    
    [DataMember(Order = 6)]
    public DateTime? CreatedDateTo { get; set; }

    /// <summary>
    /// Hidden from JSON, so a JSON body cannot supply paging; the value still travels in the data
    /// contract at order 7.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 7)]
    public GrpcPagedRequest PagedData { get; set; } = default!;
}

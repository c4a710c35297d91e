/*
 * The Directory server stand-in's contacts (v1 and the v2 mobile views). Deleting a contact is
 * soft: it is found again only when a read asks for deleted contacts too.
 */
using System.Reflection;
using Grpc.Core;
using ProtoBuf.Grpc;
using CYVITIX.Directory.Contract.Models;
using CYVITIX.Directory.Contract.Models.Contacts;
using CYVITIX.Directory.Contract.Models.Contacts.v2;
using CYVITIX.Directory.Contract.Services;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Services.Context;
using CYVITIX.Service.Datastore.Postgres.Enums;

namespace CYVITIX.Directory.Server;

public class ContactsService(DirectoryStore store, IConfiguration configuration) : IContactsService
{
    public Task<GetAllContactsResponse> GetAllContactsAsync(GetAllContactsRequest request, CallContext context = default)
    {
        lock (store)
        {
            var contacts = Live().Where(c => request.IsSearchByPhone
                ? DirectoryStore.Matches(request.Keyword, c.Phone, c.MobilePhone)
                : MatchesKeyword(request.Keyword, c));
            var (data, pagination) = DirectoryStore.Page(contacts, request.PagedData);
            return Task.FromResult(new GetAllContactsResponse(data, pagination));
        }
    }

    public Task<GetContactResponse> GetContactAsync(GetContactRequest request, CallContext context = default)
    {
        lock (store)
        {
            var contact = Find(request.Id, request.IncludeDeleted);
            return Task.FromResult(contact == null ? new GetContactResponse(NotFound(request.Id)) : new GetContactResponse(contact.Data));
        }
    }

    public Task<GetContactsResponse> GetContactsAsync(GetContactsRequest request, CallContext context = default)
    {
        lock (store)
        {
            var ids = request.ContactIds ?? [];
            return Task.FromResult(new GetContactsResponse(Live().Where(c => ids.Contains(c.Id)).ToArray()));
        }
    }

    public Task<CreateContactResponse> CreateContactAsync(CreateContactRequest request, CallContext context = default)
    {
        lock (store)
        {
            var contact = Add(new ContactData
            {
                RemoteId = request.RemoteId,
                FirstName = request.FirstName,
                LastName = request.LastName,
                Email = request.Email,
                MobilePhone = request.MobilePhone,
                Phone = request.Phone,
                Title = request.Title,
                JobTitle = request.JobTitle,
                OwnerUserId = request.OwnerId,
                ContactType = request.ContactType,
                Account = AccountSummary(request.AccountId),
                GdprSettings = Gdpr(request.CallConsented, request.SmsConsented, request.EmailConsented),
                AddressInformation = request.AddressInformation,
                SocialInfo = request.SocialInfo,
                CustomField = request.ContactCustomFields
            }, context);
            return Task.FromResult(new CreateContactResponse(contact.Data));
        }
    }

    /// <summary>
    /// Changes the fields that the request fills; the contact type and the consents always.
    /// </summary>
    public Task<UpdateContactResponse> UpdateContactAsync(UpdateContactRequest request, CallContext context = default)
    {
        lock (store)
        {
            var contact = Find(request.Id)?.Data;
            if (contact == null)
                return Task.FromResult(new UpdateContactResponse(NotFound(request.Id)));

            contact.RemoteId = request.RemoteId ?? contact.RemoteId;
            contact.Account = request.AccountId == null ? contact.Account : AccountSummary(request.AccountId);
            contact.FirstName = string.IsNullOrEmpty(request.FirstName) ? contact.FirstName : request.FirstName;
            contact.LastName = string.IsNullOrEmpty(request.LastName) ? contact.LastName : request.LastName;
            contact.Email = request.Email ?? contact.Email;
            contact.MobilePhone = request.MobilePhone ?? contact.MobilePhone;
            contact.Phone = request.Phone ?? contact.Phone;
            contact.Title = request.Title ?? contact.Title;
            contact.JobTitle = request.JobTitle ?? contact.JobTitle;
            contact.OwnerUserId = string.IsNullOrEmpty(request.OwnerUserId) ? contact.OwnerUserId : request.OwnerUserId;
            contact.ContactType = request.ContactType;
            contact.GdprSettings = Gdpr(request.CallConsented, request.SmsConsented, request.EmailConsented);
            contact.AddressInformation = request.AddressInformation ?? contact.AddressInformation;
            contact.SocialInfo = request.SocialInfo ?? contact.SocialInfo;
            contact.CustomField = request.ContactCustomFields ?? contact.CustomField;
            Modified(contact, context);
            return Task.FromResult(new UpdateContactResponse(contact));
        }
    }

    public Task<UpdateContactGDPRStatusResponse> UpdateContactGDPRStatusAsync(UpdateContactGDPRStatusRequest request, CallContext context = default)
    {
        lock (store)
        {
            var contact = Find(request.Id)?.Data;
            if (contact == null)
                return Task.FromResult(new UpdateContactGDPRStatusResponse(NotFound(request.Id)));

            contact.GdprSettings = Gdpr(request.CallConsented, request.SMSConsented, request.EmailConsented);
            Modified(contact, context);
            return Task.FromResult(new UpdateContactGDPRStatusResponse(contact));
        }
    }

    public Task<DeleteContactResponse> DeleteContactAsync(DeleteContactRequest request, CallContext context = default)
    {
        lock (store)
        {
            var contact = Find(request.Id);
            if (contact == null)
                return Task.FromResult(new DeleteContactResponse(NotFound(request.Id)));

            contact.IsDeleted = true;
            return Task.FromResult(new DeleteContactResponse(true));
        }
    }

    public Task<DeleteContactsListResponse> DeleteContactsListAsync(DeleteContactsListRequest request, CallContext context = default)
    {
        lock (store)
        {
            var contacts = (request.Ids ?? []).Distinct().Select(id => Find(id)).Where(c => c != null).ToList();
            contacts.ForEach(c => c.IsDeleted = true);
            return Task.FromResult(new DeleteContactsListResponse(contacts.Count));
        }
    }

    public Task<GetContactCRMDataResponse> GetContactCRMDataAsync(GetContactCRMDataRequest request, CallContext context = default)
    {
        lock (store)
        {
            if (Find(request.Id) == null)
                return Task.FromResult(new GetContactCRMDataResponse(NotFound(request.Id)));

            var opportunities = store.Opportunities.Where(o => o.Item.ContactId == request.Id).Select(o => new OpportunityData
            {
                AccountId = o.Item.AccountId,
                ContactId = o.Item.ContactId,
                Name = o.Name,
                Description = o.Description,
                OwnerId = o.OwnerId,
                CloseDate = o.Item.CloseDate
            });
            var cases = store.Cases.Where(c => c.Item.ContactId == request.Id).Select(c => new CaseData
            {
                AccountId = c.Item.AccountId,
                Subject = c.Item.Subject,
                Description = c.Description
            });
            return Task.FromResult(new GetContactCRMDataResponse(opportunities.ToArray(), cases.ToArray()));
        }
    }

    /// <summary>
    /// The address to upload the photo to: the photo storage's address, the contact id and the
    /// file extension.
    /// </summary>
    public Task<CreateContactPhotoResponse> CreateContactPhotoAsync(CreateContactPhotoRequest request, CallContext context = default)
    {
        lock (store)
        {
            if (Find(request.ContactId) == null)
                return Task.FromResult(new CreateContactPhotoResponse(NotFound(request.ContactId)));
        }
        var extension = request.FileExtension?.TrimStart('.');
        return Task.FromResult(new CreateContactPhotoResponse($"{configuration["Storage:PhotoUrl"]}/{request.ContactId}.{extension}"));
    }

    public Task<UpdateContactPhotoResponse> UpdatecontactPhotoAsync(UpdateContactPhotoRequest request, CallContext context = default)
    {
        lock (store)
        {
            var contact = Find(request.ContactId)?.Data;
            if (contact == null)
                return Task.FromResult(new UpdateContactPhotoResponse(NotFound(request.ContactId)));

            contact.PhotoUrl = request.PhotoUrl;
            Modified(contact, context);
            return Task.FromResult(new UpdateContactPhotoResponse(contact));
        }
    }

    /// <summary>
    /// The first row names contact fields; each other row is a contact, updated where its RemoteId
    /// matches one, else created.
    /// </summary>
    public Task<UploadContactsResponse> UploadContactsAsync(UploadContactsRequest request, CallContext context = default)
    {
        var rows = (request.CsvContent ?? string.Empty).Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        var fields = rows.FirstOrDefault()?.Split(',')
            .Select(name => typeof(ContactData).GetProperty(name.Trim(), BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance))
            .ToArray();
        if (fields == null || fields.Any(f => f == null || f.PropertyType != typeof(string) || f.Name == nameof(ContactData.Id)))
            return Task.FromResult(new UploadContactsResponse(new GrpcError(StatusCode.InvalidArgument, "The first row must name contact fields")));

        lock (store)
        {
            foreach (var row in rows.Skip(1))
            {
                var values = row.Split(',').Select(value => value.Trim()).ToArray();
                var remoteId = Array.FindIndex(fields, f => f.Name == nameof(ContactData.RemoteId)) is var at and >= 0 && at < values.Length ? values[at] : null;
                var contact = (string.IsNullOrEmpty(remoteId) ? null : Live().FirstOrDefault(c => c.RemoteId == remoteId))
                    ?? Add(new ContactData(), context).Data;
                for (var i = 0; i < fields.Length && i < values.Length; i++)
                    fields[i].SetValue(contact, values[i]);
                Modified(contact, context);
            }
        }
        return Task.FromResult(new UploadContactsResponse());
    }

    /// <summary>
    /// A contact's tickets: the cases and opportunities that name it.
    /// </summary>
    public Task<GetContactTicketsResponse> GetContactTicketsAsync(GetContactTicketsRequest request, CallContext context = default)
    {
        lock (store)
        {
            if (Find(request.ContactId) == null)
                return Task.FromResult(new GetContactTicketsResponse(NotFound(request.ContactId)));

            var cases = store.Cases.Where(c => c.Item.ContactId == request.ContactId).Select(c => new TicketData
            {
                Id = c.Id,
                RemoteId = c.RemoteId,
                Name = c.Name,
                Description = c.Description,
                Type = "Case",
                Item = new TicketItemData
                {
                    ContactId = c.Item.ContactId,
                    AccountId = c.Item.AccountId,
                    Subject = c.Item.Subject,
                    Priority = c.Item.Priority,
                    CaseNumber = c.Item.CaseNumber
                },
                CreatedDate = c.CreatedDate,
                CustomField = c.CustomField
            });
            var opportunities = store.Opportunities.Where(o => o.Item.ContactId == request.ContactId).Select(o => new TicketData
            {
                Id = o.Id,
                RemoteId = o.RemoteId,
                Name = o.Name,
                Description = o.Description,
                Type = "Opportunity",
                Item = new TicketItemData
                {
                    ContactId = o.Item.ContactId,
                    AccountId = o.Item.AccountId,
                    Amount = o.Item.Amount,
                    CloseDate = o.Item.CloseDate
                },
                CreatedDate = o.CreatedDate,
                CustomField = o.CustomField
            });
            var (data, pagination) = DirectoryStore.Page(cases.Concat(opportunities), request.PagedData);
            return Task.FromResult(new GetContactTicketsResponse(data, pagination));
        }
    }

    /// <summary>
    /// Every filter given applies; a contact matches a list filter when it matches one entry.
    /// </summary>
    public Task<SearchContactsResponse> SearchContactsAsync(SearchContactsRequest request, CallContext context = default)
    {
        lock (store)
        {
            var contacts = Live().Where(c =>
                Allows(request.Keywords, keyword => MatchesKeyword(keyword, c))
                && Allows(request.ContactTypes, type => c.ContactType == type)
                && Allows(request.Titles, title => string.Equals(title, c.Title, StringComparison.OrdinalIgnoreCase))
                && Allows(request.AccountIds, accountId => accountId == c.Account?.Id)
                && (request.CreatedDateFrom == null || c.CreatedDate >= request.CreatedDateFrom)
                && (request.CreatedDateTo == null || c.CreatedDate <= request.CreatedDateTo));
            var (data, pagination) = DirectoryStore.Page(contacts, request.PagedData);
            return Task.FromResult(new SearchContactsResponse(data, pagination));
        }
    }

    /// <summary>
    /// Replaces the contact's phone numbers; the unknown contact that the call was first filed under
    /// is deleted.
    /// </summary>
    public Task<UpdateContactPhoneNumberResponse> UpdateContactPhoneNumberAsync(UpdateContactPhoneNumberRequest request, CallContext context = default)
    {
        lock (store)
        {
            var contact = Find(request.ContactId)?.Data;
            if (contact == null)
                return Task.FromResult(new UpdateContactPhoneNumberResponse(NotFound(request.ContactId)));

            contact.Phone = request.Phone;
            contact.MobilePhone = request.MobilePhone;
            Modified(contact, context);
            if (!string.IsNullOrEmpty(request.UnknownContactId) && Find(request.UnknownContactId) is { } unknown)
                unknown.IsDeleted = true;
            return Task.FromResult(new UpdateContactPhoneNumberResponse(contact));
        }
    }

    public Task<GetContactTitleResponse> GetcontactTitlesAsync(GetContactTitleRequest request, CallContext context = default)
    {
        lock (store)
        {
            var titles = Live().Select(c => c.Title).Where(title => !string.IsNullOrEmpty(title)).Distinct();
            var (data, pagination) = DirectoryStore.Page(titles, request.PagedData);
            return Task.FromResult(new GetContactTitleResponse(data, pagination));
        }
    }

    public Task<GetContactsByPhoneResponse> GetContactsByPhoneAsync(GetContactsByPhoneRequest request, CallContext context = default)
    {
        lock (store)
        {
            return Task.FromResult(new GetContactsByPhoneResponse(
                Live().Where(c => DirectoryStore.Matches(request.PhoneNumber, c.Phone, c.MobilePhone)).ToArray()));
        }
    }

    /// <summary>
    /// The contact with ContactId, else the one with the phone number, else a new contact of type
    /// unknown with that number.
    /// </summary>
    public Task<GetOrCreateUnknownContactResponse> GetOrCreateUnknownContactAsync(GetOrCreateUnknownContactRequest request, CallContext context = default)
    {
        lock (store)
        {
            var contact = (string.IsNullOrEmpty(request.ContactId) ? null : Find(request.ContactId))
                ?? FindByPhone(request.PhoneNumber)
                ?? Add(new ContactData { ContactType = ContactType.Unknown, Phone = request.PhoneNumber }, context);
            return Task.FromResult(new GetOrCreateUnknownContactResponse(contact.Data));
        }
    }

    /// <summary>
    /// The contacts that the user owns: the given userId, else the signed-in user.
    /// </summary>
    public Task<GetMobileContactListResponse> GetMobileContactListAsync(GetMobileContactListRequest request, CallContext context = default)
    {
        var userId = string.IsNullOrEmpty(request.UserId) ? DirectoryStore.Caller(context, IRequestData.LoginUserIdKey) : request.UserId;
        lock (store)
        {
            var contacts = store.Contacts.Where(c => !c.IsDeleted
                && c.Data.OwnerUserId == userId
                && (request.FromDate == null || c.Data.CreatedDate >= request.FromDate)
                && (request.ToDate == null || c.Data.CreatedDate <= request.ToDate)
                && MatchesKeyword(request.Keyword, c.Data)
                && (request.SyncFrom == null || (c.Data.ModifiedDate ?? c.Data.CreatedDate) >= request.SyncFrom));
            var list = contacts.Select(c => new ContactListData
            {
                ContactId = c.Data.Id,
                Name = DirectoryStore.FullName(c.Data),
                PhoneNumber = c.Data.MobilePhone ?? c.Data.Phone,
                LastCalledDate = c.Data.LastCalledDate,
                RecordAndTranscribe = c.RecordAndTranscribe
            });
            var (data, pagination) = DirectoryStore.Page(list, request.PagedData);
            return Task.FromResult(new GetMobileContactListResponse(data, pagination));
        }
    }

    public Task<GetMobileContactDetailResponse> GetMobileContactDetailAsync(GetMobileContactDetailRequest request, CallContext context = default)
    {
        lock (store)
        {
            var contact = string.IsNullOrEmpty(request.ContactId) ? FindByPhone(request.PhoneNumber) : Find(request.ContactId);
            return Task.FromResult(contact == null
                ? new GetMobileContactDetailResponse(NotFound(request.ContactId ?? request.PhoneNumber))
                : new GetMobileContactDetailResponse(Detail(contact)));
        }
    }

    public Task<UpdateContactSettingsResponse> UpdateContactSettingsAsync(UpdateContactSettingsRequest request, CallContext context = default)
    {
        lock (store)
        {
            var contact = Find(request.ContactId);
            if (contact == null)
                return Task.FromResult(new UpdateContactSettingsResponse(NotFound(request.ContactId)));

            contact.RecordAndTranscribe = request.RecordAndTranscriptCallsEnable;
            return Task.FromResult(new UpdateContactSettingsResponse(Detail(contact)));
        }
    }

    private IEnumerable<ContactData> Live() => store.Contacts.Where(c => !c.IsDeleted).Select(c => c.Data);

    private ContactRecord Find(string id, bool includeDeleted = false) =>
        store.Contacts.Find(c => c.Data.Id == id && (includeDeleted || !c.IsDeleted));

    private ContactRecord FindByPhone(string phone) =>
        store.Contacts.Find(c => !c.IsDeleted && !string.IsNullOrEmpty(phone) && (c.Data.Phone == phone || c.Data.MobilePhone == phone));

    private ContactRecord Add(ContactData contact, CallContext context)
    {
        var userId = DirectoryStore.Caller(context, IRequestData.LoginUserIdKey) ?? string.Empty;
        contact.Id = DirectoryStore.NewId();
        contact.OwnerUserId = string.IsNullOrEmpty(contact.OwnerUserId) ? userId : contact.OwnerUserId;
        contact.CreatedDate = DateTime.UtcNow;
        contact.CreatedBy = userId;
        contact.CustomField ??= new Dictionary<string, string>();
        var record = new ContactRecord { Data = contact };
        store.Contacts.Add(record);
        return record;
    }

    private static void Modified(ContactData contact, CallContext context)
    {
        contact.ModifiedDate = DateTime.UtcNow;
        contact.ModifiedBy = DirectoryStore.Caller(context, IRequestData.LoginUserIdKey) ?? string.Empty;
    }

    private AccountSummaryData AccountSummary(string accountId) =>
        store.Accounts.Find(a => a.Id == accountId) is { } account
            ? new AccountSummaryData
            {
                Id = account.Id,
                RemoteId = account.RemoteId,
                Name = account.Name,
                Phone = account.Phone,
                AddressInformation = account.AddressInformation,
                Website = account.WebSite
            }
            : null;

    private static GdprSettingsData Gdpr(bool call, bool sms, bool email) => new()
    {
        CallConsent = call ? GDPRStatus.Consented : GDPRStatus.NotConsented,
        SMSConsent = sms ? GDPRStatus.Consented : GDPRStatus.NotConsented,
        EmailConsent = email ? GDPRStatus.Consented : GDPRStatus.NotConsented
    };

    private static ContactDetailData Detail(ContactRecord record)
    {
        var address = record.Data.AddressInformation;
        return new ContactDetailData
        {
            ContactId = record.Data.Id,
            PhoneNumber = record.Data.MobilePhone ?? record.Data.Phone,
            Company = record.Data.Account?.Name,
            Email = record.Data.Email,
            Address = address == null
                ? null
                : string.Join(", ", new[] { address.Street, address.PostalCode, address.City, address.State, address.Country }.Where(part => !string.IsNullOrEmpty(part))),
            DisplayName = DirectoryStore.FullName(record.Data),
            RecordAndTranscribe = record.RecordAndTranscribe
        };
    }

    private static bool MatchesKeyword(string keyword, ContactData contact) =>
        DirectoryStore.Matches(keyword, contact.FirstName, contact.LastName, contact.Email, contact.Phone, contact.MobilePhone);

    private static bool Allows<T>(T[] filter, Func<T, bool> match) => filter == null || filter.Length == 0 || filter.Any(match);

    private static GrpcError NotFound(string id) => DirectoryStore.NotFound("Contact", id);
}

/*
 * The Directory server stand-in's custom fields: the definitions of each tenant, and the values
 * stored on a contact, case or opportunity.
 */
using ProtoBuf.Grpc;
using CYVITIX.Directory.Contract.Models.CustomField;
using CYVITIX.Directory.Contract.Models.CustomField.Data;
using CYVITIX.Directory.Contract.Services;
using CYVITIX.Service.Base.Services.Context;

namespace CYVITIX.Directory.Server;

/// <summary>
/// Every call locks the shared DirectoryStore. An update replaces a tenant's whole definition but
/// keeps its first CreatedDate. Values are looked up by document type, case-insensitive. An unknown
/// type or a missing document gives a NotFound error.
/// </summary>
public class CustomFieldsService(DirectoryStore store) : ICustomFieldsService
{
    public Task<UpdateCustomFieldsDefinitionResponse> UpdateCustomFieldsDefinitionAsync(UpdateCustomFieldsDefinitionRequest request, CallContext context = default)
    {
        var tenantCode = string.IsNullOrEmpty(request.TenantCode)
            ? DirectoryStore.Caller(context, IRequestData.TenantCodeKey) ?? string.Empty
            : request.TenantCode;
        lock (store)
        {
            var now = DateTime.UtcNow;
            var created = store.CustomFieldDefinitions.TryGetValue(tenantCode, out var old) ? old.CreatedDate : now;
            var definition = new CustomFieldsDefinitionData
            {
                CustomFields = request.CustomFields ?? new Dictionary<string, CustomFieldDataList>(),
                CreatedDate = created,
                LastModifiedDate = now
            };
            store.CustomFieldDefinitions[tenantCode] = definition;
            return Task.FromResult(new UpdateCustomFieldsDefinitionResponse(definition));
        }
    }

    public Task<GetCustomFieldsDefinitionResponse> GetCustomFieldsDefinitionAsync(GetCustomFieldsDefinitionRequest request, CallContext context = default)
    {
        lock (store)
        {
            return Task.FromResult(new GetCustomFieldsDefinitionResponse(
                store.CustomFieldDefinitions.GetValueOrDefault(request.TenantCode) ?? new CustomFieldsDefinitionData()));
        }
    }

    public Task<GetCustomFieldsDataResponse> GetCustomFieldsDataAsync(GetCustomFieldsDataRequest request, CallContext context = default)
    {
        lock (store)
        {
            var values = request.DocumentType.ToLowerInvariant() switch
            {
                "contact" => store.Contacts.Find(c => c.Data.Id == request.DocumentId && !c.IsDeleted)?.Data.CustomField,
                "case" => store.Cases.Find(c => c.Id == request.DocumentId)?.CustomField,
                "opportunity" => store.Opportunities.Find(o => o.Id == request.DocumentId)?.CustomField,
                _ => null
            };
            return Task.FromResult(values == null
                ? new GetCustomFieldsDataResponse(DirectoryStore.NotFound(request.DocumentType, request.DocumentId))
                : new GetCustomFieldsDataResponse(values));
        }
    }
}

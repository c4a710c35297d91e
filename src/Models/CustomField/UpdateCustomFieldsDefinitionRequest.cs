/*
 * Sends a tenant's new custom field lists keyed by string; TenantCode starts empty and the map
 * starts empty rather than null.
 */
using System.Runtime.Serialization;
using CYVITIX.Directory.Contract.Models.CustomField.Data;

namespace CYVITIX.Directory.Contract.Models.CustomField;

[DataContract]
public class UpdateCustomFieldsDefinitionRequest
{
    [DataMember(Order = 1)]
    public string TenantCode { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public Dictionary<string, CustomFieldDataList> CustomFields { get; set; } = new();
}

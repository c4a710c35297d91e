/*
 * Asks for a tenant's custom field definitions by TenantCode, which defaults to empty.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.CustomField;

[DataContract]
public class GetCustomFieldsDefinitionRequest
{
    [DataMember(Order = 1)] public string TenantCode { get; set; } = string.Empty;
}

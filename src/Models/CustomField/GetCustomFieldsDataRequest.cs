/*
 * Asks for the custom field values of one document, identified by tenant code, user id, document
 * type and document id, all defaulting to empty strings.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.CustomField;

[DataContract]
public class GetCustomFieldsDataRequest
{
    [DataMember(Order = 1)] public string TenantCode { get; set; } = string.Empty;

    [DataMember(Order = 2)] public string UserId { get; set; } = string.Empty;

    [DataMember(Order = 3)] public string DocumentType { get; set; } = string.Empty;

    [DataMember(Order = 4)] public string DocumentId { get; set; } = string.Empty;
}

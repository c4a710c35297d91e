/*
 * Groups custom field lists under string keys, with timestamps.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.CustomField.Data;

[DataContract]
public class CustomFieldsDefinitionData
{
    [DataMember(Order = 1)]
    public Dictionary<string, CustomFieldDataList> CustomFields { get; set; } = new();

    /// <summary>
    /// CreatedDate is not nullable, so unset it reads DateTime.MinValue, while LastModifiedDate
    /// stays null.
    /// </summary>
    [DataMember(Order = 2)]
    public DateTime CreatedDate { get; set; }

    [DataMember(Order = 3)]
    public DateTime? LastModifiedDate { get; set; }
}

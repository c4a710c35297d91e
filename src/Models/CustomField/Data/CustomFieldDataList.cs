/*
 * Wraps a list of CustomFieldData, which starts empty, as one contract object.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.CustomField.Data;

[DataContract]
public class CustomFieldDataList
{
    [DataMember(Order = 1)]
    public List<CustomFieldData> Items { get; set; } = new List<CustomFieldData>();
}

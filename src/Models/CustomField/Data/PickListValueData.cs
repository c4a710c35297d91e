/*
 * One pick list entry with Value, Label and an IsDefault flag; both strings start empty rather
 * than null.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.CustomField.Data;

[DataContract]
public class PickListValueData
{
    [DataMember(Order = 1)]
    public string Value { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string Label { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public bool IsDefault { get; set; }
}

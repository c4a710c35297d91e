/*
 * Wraps a string list, starting empty; CustomFieldData uses it for its pick list dictionary
 * values.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.CustomField.Data;

[DataContract]
public class StringList
{
    [DataMember(Order = 1)]
    public List<string> Items { get; set; } = new List<string>();
}

/*
 * Smart bookmark result: a description plus three string lists, ordered 1 to 4 in the data
 * contract. The lists start empty rather than null.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models;

[DataContract]
public class SmartBookmarkResponseData
{
    [DataMember(Order = 1)]
    public string Description { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public List<string> FastFind { get; set; } = [];

    [DataMember(Order = 3)]
    public List<string> SmartMatch { get; set; } = [];

    [DataMember(Order = 4)]
    public List<string> DeepFind { get; set; } = [];
}

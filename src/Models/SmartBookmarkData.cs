/*
 * Smart bookmark request input: a name and what is being looked for. Both are ordered
 * data-contract members that start as empty strings.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models;

[DataContract]
public class SmartBookmarkData
{
    [DataMember(Order = 1)]
    public string BookmarkName { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string LookingFor { get; set; } = string.Empty;

}

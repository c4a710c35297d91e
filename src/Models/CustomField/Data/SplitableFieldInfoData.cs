/*
 * Pairs a RemoteId with a SplitKey; neither has a default, so both start null.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.CustomField.Data;

[DataContract]
public class SplitableFieldInfoData
{
    [DataMember(Order = 1)]
    public string RemoteId { get; set; }

    [DataMember(Order = 2)]
    public string SplitKey { get; set; }
}

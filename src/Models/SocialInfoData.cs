/*
 * Pairs a social platform from the datastore's SocialPlatformType enum with a remote reference
 * string, which defaults to empty.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Datastore.Postgres.Enums;

namespace CYVITIX.Directory.Contract.Models;

[DataContract]
public class SocialInfoData
{
    [DataMember(Order = 1)]
    public SocialPlatformType SocialPlatform { get; set; }
    [DataMember(Order = 2)]
    public string RemoteReference { get; set; } = string.Empty;
}

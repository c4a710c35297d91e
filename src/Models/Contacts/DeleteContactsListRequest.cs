/*
 * Lists contact ids to delete in one call; the protected constructor starts Ids as an empty array
 * rather than null.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class DeleteContactsListRequest
{
    public DeleteContactsListRequest(string[] ids)
    {
        Ids = ids;
    }

    protected DeleteContactsListRequest()
    {
        Ids = Array.Empty<string>();
    }

    [DataMember(Order = 1)] public string[] Ids { get; set; }
}

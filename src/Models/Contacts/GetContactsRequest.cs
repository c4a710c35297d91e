/*
 * Requests several contacts by id at once; the protected constructor starts ContactIds as an empty
 * array rather than null.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class GetContactsRequest
{
    public GetContactsRequest(string[] contactIds)
    {
        ContactIds = contactIds;
    }

    protected GetContactsRequest()
    {
        ContactIds = Array.Empty<string>();
    }

    [DataMember(Order = 1)] public string[] ContactIds { get; set; }
}

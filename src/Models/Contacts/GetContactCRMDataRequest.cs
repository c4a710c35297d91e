/*
 * Names the contact whose CRM records are wanted; contactId lands in Id, which the protected
 * constructor starts empty.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class GetContactCRMDataRequest
{
    public GetContactCRMDataRequest(string contactId)
    {
        Id = contactId;
    }

    protected GetContactCRMDataRequest()
    {
        Id = string.Empty;
    }

    [DataMember(Order = 1)] public string Id { get; set; }
}

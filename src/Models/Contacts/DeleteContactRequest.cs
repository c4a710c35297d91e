/*
 * Names one contact to delete; the protected constructor starts Id as empty, and the public one
 * stores the given id unchanged.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class DeleteContactRequest
{
    public DeleteContactRequest(string id)
    {
        Id = id;
    }

    protected DeleteContactRequest()
    {
        Id = string.Empty;
    }

    [DataMember(Order = 1)] public string Id { get; set; }
}

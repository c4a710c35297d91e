/*
 * Requests one contact by Id; IncludeDeleted is false unless the optional constructor argument
 * sets it, and the protected constructor leaves it false.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class GetContactRequest
{
    public GetContactRequest(string id, bool includeDeleted = false)
    {
        Id = id;
        IncludeDeleted = includeDeleted;
    }

    protected GetContactRequest()
    {
    }

    [DataMember(Order = 1)] public string Id { get; set; } = string.Empty;
    
    [DataMember(Order = 2)] public bool IncludeDeleted { get; set; }
}

/*
 * Request for a contact's detail, identified by a contact id and a phone number that are both
 * nullable.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts.v2;

[DataContract]
public class GetMobileContactDetailRequest
{
    public GetMobileContactDetailRequest(string contactId, string phoneNumber)
    {
        ContactId = contactId;
        PhoneNumber = phoneNumber;
    }
    
    /// <summary>
    /// Sets both values to null explicitly; null! only silences warnings, since the properties are
    /// already nullable.
    /// </summary>
    protected GetMobileContactDetailRequest()
    {
        ContactId = null!;
        PhoneNumber = null!;
    }

    [DataMember(Order = 1)] public string? ContactId { get; set; }

    [DataMember(Order = 2)] public string? PhoneNumber { get; set; }
}

/*
 * Looks up contacts by a phone number keyword.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class GetContactsByPhoneRequest
{
    public GetContactsByPhoneRequest(string phoneNumberKeyword)
    {
        PhoneNumber = phoneNumberKeyword;
    }

    public GetContactsByPhoneRequest()
    {
    }

    /// <summary>
    /// Required lets DataAnnotations validation reject a missing PhoneNumber, which the public
    /// parameterless constructor leaves null.
    /// </summary>
    [DataMember(Order = 1)]
    [Required]
    public string PhoneNumber { get; set; }
}

/*
 * Names the contact and file extension for a photo upload; the public constructor stores both,
 * while the protected one leaves ContactId empty and FileExtension null.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class CreateContactPhotoRequest
{
    public CreateContactPhotoRequest(string contactId, string fileExtension)
    {
        ContactId = contactId;
        FileExtension = fileExtension;
    }

    protected CreateContactPhotoRequest()
    {
    }

    [DataMember(Order = 1)] public string ContactId { get; set; } = string.Empty;

    [DataMember(Order = 2)] public string FileExtension { get; set; }
}

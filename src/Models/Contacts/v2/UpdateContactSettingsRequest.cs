/*
 * Request that sets a contact's record-and-transcribe preference.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts.v2;

[DataContract]
public class UpdateContactSettingsRequest
{
    public UpdateContactSettingsRequest(string contactId, bool recordAndTranscriptCallsEnable)
    {
        ContactId = contactId;
        RecordAndTranscriptCallsEnable = recordAndTranscriptCallsEnable;
    }

    /// <summary>
    /// Leaves RecordAndTranscriptCallsEnable false and sets ContactId to null.
    /// </summary>
    protected UpdateContactSettingsRequest()
    {
        ContactId = null!;
    }

    [DataMember(Order = 1)]
    public string? ContactId { get; set; }

    [DataMember(Order = 2)]
    public bool RecordAndTranscriptCallsEnable { get; set; }
}

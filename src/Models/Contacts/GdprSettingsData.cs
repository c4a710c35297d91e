/*
 * Holds a contact's call, SMS and email consent as GDPRStatus values; unset members take the
 * enum's zero value.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Datastore.Postgres.Enums;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class GdprSettingsData
{
    [DataMember(Order = 1)] public GDPRStatus CallConsent { get; set; }

    [DataMember(Order = 2)] public GDPRStatus SMSConsent { get; set; }

    [DataMember(Order = 3)] public GDPRStatus EmailConsent { get; set; }
}

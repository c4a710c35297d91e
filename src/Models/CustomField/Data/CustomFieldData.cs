/*
 * Defines one custom field: its remote id, label, ordinal, read-only, nullable and hidden flags,
 * type, optional lengths, pick list values, DependantWith and default value.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Datastore.Postgres.Enums;

namespace CYVITIX.Directory.Contract.Models.CustomField.Data;

[DataContract]
public class CustomFieldData
{
    [DataMember(Order = 1)]
    public string RemoteId { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string Label { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public int Ordinal { get; set; }

    [DataMember(Order = 4)]
    public bool IsReadOnly { get; set; }

    [DataMember(Order = 5)]
    public bool IsNullable { get; set; }

    [DataMember(Order = 6)]
    public CustomFieldType CustomFieldType { get; set; }

    /// <summary>
    /// FieldLength and FieldDecimalLength are nullable, so null means no length was given rather
    /// than zero.
    /// </summary>
    [DataMember(Order = 7)]
    public int? FieldLength { get; set; }

    [DataMember(Order = 8)]
    public int? FieldDecimalLength { get; set; }

    /// <summary>
    /// Each pick list key maps to a StringList wrapper, and the map starts empty instead of null.
    /// </summary>
    [DataMember(Order = 9)]
    public Dictionary<string, StringList> PickListValues { get; set; } = new();

    [DataMember(Order = 10)]
    public string? DependantWith { get; set; }
    
    [DataMember(Order = 11)]
    public string? DefaultValue { get; set; }
    
    [DataMember(Order = 12)]
    public bool IsHidden { get; set; }
}

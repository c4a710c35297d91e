/*
 * Holds a postal address as five string parts under a data contract; each part stays null when it
 * is not supplied.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models;

[DataContract]
public class AddressInformationData
{
    [DataMember(Order = 1)]
    public string Street { get; set; }

    [DataMember(Order = 2)]
    public string City { get; set; }

    [DataMember(Order = 3)]
    public string Country { get; set; }

    [DataMember(Order = 4)]
    public string PostalCode { get; set; }

    [DataMember(Order = 5)]
    public string State { get; set; }
}

/*
 * Carries an account's name, phone, address and website with its case and opportunity tallies as a
 * data contract; open and closed counts and amounts are kept as separate members.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models;

[DataContract]
public class AccountSummaryData
{
    /// <summary>
    /// Id, Website and RemoteId have no default and stay null unless set, while Name and Phone
    /// start as empty strings.
    /// </summary>
    [DataMember(Order = 1)]
    public string Id { get; set; }

    [DataMember(Order = 2)]
    public string Name { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public string Phone { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public AddressInformationData AddressInformation { get; set; }

    [DataMember(Order = 5)]
    public string Website { get; set; }

    [DataMember(Order = 6)]
    public int OpenCaseCount { get; set; }

    [DataMember(Order = 7)]
    public int CloseCaseCount { get; set; }

    [DataMember(Order = 8)]
    public int OpenOpportunityCount { get; set; }

    [DataMember(Order = 9)]
    public int CloseOpportunityCount { get; set; }

    /// <summary>
    /// The amounts are decimal, so sums of currency values avoid binary floating-point rounding.
    /// </summary>
    [DataMember(Order = 10)]
    public decimal OpenOpportunityAmount { get; set; }

    [DataMember(Order = 11)]
    public decimal CloseOpportunityAmount { get; set; }

    [DataMember(Order = 12)]
    public string RemoteId { get; set; }
}

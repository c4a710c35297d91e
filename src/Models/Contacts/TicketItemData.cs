/*
 * Detail record attached to a ticket that mixes stage and amount with subject, status, priority
 * and case number, plus contact and account ids and a close date.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class TicketItemData
{
    /// <summary>
    /// None of the strings here has an initializer, so each starts null; Amount starts at 0 and
    /// CloseDate at DateTime.MinValue.
    /// </summary>
    [DataMember(Order = 1)] public string ContactId { get; set; }
    [DataMember(Order = 2)] public string AccountId { get; set; }

    [DataMember(Order = 3)] public string Stage { get; set; }
    [DataMember(Order = 4)] public decimal Amount { get; set; }
    
    [DataMember(Order = 5)] public string Subject { get; set; }
    [DataMember(Order = 6)] public string Status { get; set; }
    [DataMember(Order = 7)] public string Priority { get; set; }
    [DataMember(Order = 8)] public string CaseNumber { get; set; }
    [DataMember(Order = 9)] public DateTime CloseDate { get; set; }
}

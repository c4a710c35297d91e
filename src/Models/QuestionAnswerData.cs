/*
 * Request payload that carries one question, which starts as an empty string rather than null.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models;

[DataContract]
public class QuestionAnswerData
{
    [DataMember(Order = 1)]
    public string Question { get; set; } = string.Empty;
}

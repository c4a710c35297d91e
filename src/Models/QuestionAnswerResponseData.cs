/*
 * Answer payload holding one string, which starts empty rather than null.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models;

[DataContract]
public class QuestionAnswerResponseData
{
    [DataMember(Order = 1)]
    public string Answer { get; set; } = string.Empty;
}

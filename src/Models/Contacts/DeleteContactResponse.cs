/*
 * Reports a failed delete through Error or the outcome through IsDeleted; the error constructor
 * leaves IsDeleted false.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class DeleteContactResponse : GrpcResponse
{
    public DeleteContactResponse(GrpcError error)
    {
        Error = error;
    }

    public DeleteContactResponse(bool isDeleted)
    {
        IsDeleted = isDeleted;
    }

    protected DeleteContactResponse()
    {
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    /// <summary>
    /// IsDeleted defaults to false, so an error response and a not-deleted result read the same
    /// unless Error is checked.
    /// </summary>
    [DataMember(Order = 2)] public bool IsDeleted { get; set; }
}

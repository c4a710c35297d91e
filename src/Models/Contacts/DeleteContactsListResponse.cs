/*
 * Returns either an error or the number of contacts removed, each set by its own constructor.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class DeleteContactsListResponse : GrpcResponse
{
    public DeleteContactsListResponse(GrpcError error)
    {
        Error = error;
    }

    public DeleteContactsListResponse(int deletedContactCount)
    {
        DeletedContactCount = deletedContactCount;
    }

    protected DeleteContactsListResponse()
    {
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    /// <summary>
    /// DeletedContactCount stays 0 on the error path, so zero alone does not show whether the call
    /// failed; check Error.
    /// </summary>
    [DataMember(Order = 2)] public int DeletedContactCount { get; set; }
}

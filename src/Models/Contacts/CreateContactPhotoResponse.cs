/*
 * Returns either an error or an upload URL, each set by its own constructor so the other stays
 * null.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class CreateContactPhotoResponse : GrpcResponse
{
    public CreateContactPhotoResponse(GrpcError error) =>
        Error = error;

    public CreateContactPhotoResponse(string uploadUrl) =>
        UploadUrl = uploadUrl;

    protected CreateContactPhotoResponse()
    {
    }

    /// <summary>
    /// JsonIgnore keeps Error out of System.Text.Json output, while DataMember still carries it as
    /// member 1.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)] public string UploadUrl { get; set; }
}

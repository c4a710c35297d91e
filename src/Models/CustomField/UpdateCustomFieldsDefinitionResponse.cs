/*
 * Returns the custom field definitions after an update, or an error, in the same shape as the
 * definition read response.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Directory.Contract.Models.CustomField.Data;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.CustomField;

[DataContract]
public class UpdateCustomFieldsDefinitionResponse : GrpcDataResponse<CustomFieldsDefinitionData>
{
    /// <summary>
    /// Each constructor fills one member and leaves the other null.
    /// </summary>
    public UpdateCustomFieldsDefinitionResponse(CustomFieldsDefinitionData data) => Data = data;

    public UpdateCustomFieldsDefinitionResponse(GrpcError error) => Error = error;

    protected UpdateCustomFieldsDefinitionResponse()
    {
    }

    /// <summary>
    /// JsonIgnore removes Error from JSON; DataMember still sends it as member 1.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public override CustomFieldsDefinitionData Data { get; set; }
}

/*
 * Returns a tenant's custom field definitions or an error.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Directory.Contract.Models.CustomField.Data;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.CustomField;

[DataContract]
public class GetCustomFieldsDefinitionResponse : GrpcDataResponse<CustomFieldsDefinitionData>
{
    /// <summary>
    /// The expression-bodied constructors set one member each; the other, and both after the
    /// protected constructor, stay null.
    /// </summary>
    public GetCustomFieldsDefinitionResponse(CustomFieldsDefinitionData data) => Data = data;

    public GetCustomFieldsDefinitionResponse(GrpcError error) => Error = error;

    protected GetCustomFieldsDefinitionResponse()
    {
    }

    /// <summary>
    /// Overriding Error lets this type add JsonIgnore and fix it as member 1, ahead of Data.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public override CustomFieldsDefinitionData Data { get; set; }
}

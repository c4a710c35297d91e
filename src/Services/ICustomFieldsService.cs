/*
 * Declares the code-first gRPC contract for custom fields. One call updates the field definitions,
 * one reads them and one reads field data, and each takes a single request and an optional call
 * context.
 */
using System.ServiceModel;
using ProtoBuf.Grpc;
using CYVITIX.Directory.Contract.Models.CustomField;

namespace CYVITIX.Directory.Contract.Services;

[ServiceContract]
public interface ICustomFieldsService
{
    [OperationContract]
    Task<UpdateCustomFieldsDefinitionResponse> UpdateCustomFieldsDefinitionAsync(
        UpdateCustomFieldsDefinitionRequest request,
        CallContext context = default
    );

    [OperationContract]
    Task<GetCustomFieldsDefinitionResponse> GetCustomFieldsDefinitionAsync(
        GetCustomFieldsDefinitionRequest request,
        CallContext context = default
    );

    [OperationContract]
    Task<GetCustomFieldsDataResponse> GetCustomFieldsDataAsync(
        GetCustomFieldsDataRequest request,
        CallContext context = default
    );
}

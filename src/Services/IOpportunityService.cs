/*
 * Declares the code-first gRPC contract for opportunities, with list, single read, delete, update
 * and create calls. Each is one unary request and response and takes an optional call context.
 */
using System.ServiceModel;
using ProtoBuf.Grpc;
using CYVITIX.Directory.Contract.Models.Opportunity;

namespace CYVITIX.Directory.Contract.Services;

[ServiceContract]
public interface IOpportunityService
{
    [OperationContract]
    Task<GetAllOpportunitiesResponse> GetAllOpportunitiesAsync(
        GetAllOpportunitiesRequest request,
        CallContext context = default
    );

    [OperationContract]
    Task<GetOpportunityResponse> GetOpportunityAsync(GetOpportunityRequest request, CallContext context = default);

    [OperationContract]
    Task<DeleteOpportunityResponse> DeleteOpportunityAsync(
        DeleteOpportunityRequest request,
        CallContext context = default
    );

    /// <summary>
    /// The update and create calls take command-named request types, while the read and delete
    /// calls take plain request types.
    /// </summary>
    [OperationContract]
    Task<UpdateOpportunityResponse> UpdateOpportunityAsync(
        UpdateOpportunityCommandRequest request,
        CallContext context = default
    );

    [OperationContract]
    Task<CreateOpportunityResponse> CreateOpportunityAsync(
        CreateOpportunityCommandRequest request,
        CallContext context = default
    );
}

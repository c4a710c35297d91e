/*
 * Declares the code-first gRPC contract for parties. Parties are looked up by phone, found or
 * created by phone, created directly, and updated from stats or customer data. Each call is one
 * request and one response.
 */
using System.ServiceModel;
using System.Threading.Tasks;
using ProtoBuf.Grpc;
using CYVITIX.Directory.Contract.Models.Party;

namespace CYVITIX.Directory.Contract.Services;

[ServiceContract]
public interface IPartyService
{
    /// <summary>
    /// Method and message names differ here, for example FindByPhoneAsync with
    /// FindPartyByPhoneRequest, and the method name is the one that forms the operation name.
    /// </summary>
    [OperationContract]
    Task<FindPartyByPhoneResponse> FindByPhoneAsync(FindPartyByPhoneRequest request, CallContext context = default);

    [OperationContract]
    Task<FindOrCreatePartyResponse> FindOrCreateByPhoneAsync(
        FindOrCreatePartyRequest request,
        CallContext context = default);

    [OperationContract]
    Task<CreatePartyResponse> CreatePartyAsync(CreatePartyRequest request, CallContext context = default);

    [OperationContract]
    Task<UpdatePartyStatsResponse> UpdatePartyStatsAsync(
        UpdatePartyStatsRequest request,
        CallContext context = default);

    [OperationContract]
    Task<UpdatePartyFromCustomerDataResponse> UpdatePartyFromCustomerDataAsync(
        UpdatePartyFromCustomerDataRequest request,
        CallContext context = default);
}

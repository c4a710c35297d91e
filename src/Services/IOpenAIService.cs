/*
 * Service contract with one asynchronous operation. From a sync message, a call record and a user,
 * it returns a coaching tip together with summary and content strings as a tuple.
 */
using System.ServiceModel;
using CYVITIX.Service.Datastore.Postgres.DomainModels;
using CYVITIX.Service.Datastore.Postgres.Enums;
using CYVITIX.Services.Messaging.Models;

namespace CYVITIX.Directory.Contract.Services;

[ServiceContract]
public interface IOpenAiService
{
    [OperationContract]
    Task<(CoachingTip Tip, string Summary, string Content)> GetSummaryAndCoachingTips(
        ContactCoachingTipsSyncMessage syncMessage,
        CallRecord callRecord,
        User user);
}

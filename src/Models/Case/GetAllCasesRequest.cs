/*
 * Carries paging data and a free-text query for listing cases.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models.Request;

namespace CYVITIX.Directory.Contract.Models.Case
{
    [DataContract]
    public class GetAllCasesRequest
    {
        [DataMember(Order = 1)]
        public GrpcPagedRequest PagedData { get; set; }

        [DataMember(Order = 2)]
        public string Query { get; set; }
        public GetAllCasesRequest(GrpcPagedRequest pagedData, string query)
        {
            PagedData = pagedData;
            Query = query;
        }

        /// <summary>
        /// Gives PagedData a fresh default instance, so it is non-null after construction even when
        /// no paging arrives; Query is left unassigned.
        /// </summary>
        public GetAllCasesRequest()
        {
            PagedData = new GrpcPagedRequest();
        }
    }
}

/*
 * Carries the paging data and optional keyword that the controller reads from the query string to
 * list accounts.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models.Request;

namespace CYVITIX.Directory.Contract.Models.Accounts
{
    [DataContract]
    public class GetAllAccountsRequest
    {
        [DataMember(Order = 1)]
        public GrpcPagedRequest PagedData { get; set; }

        [DataMember(Order = 2)]
        public string? Keyword { get; set; }

        public GetAllAccountsRequest(GrpcPagedRequest pagedData, string? keyword)
        {
            PagedData = pagedData;
            Keyword = keyword;
        }

        /// <summary>
        /// Gives PagedData a fresh default so it is non-null after construction; Keyword stays
        /// null.
        /// </summary>
        protected GetAllAccountsRequest()
        {
            PagedData = new GrpcPagedRequest();
        }
    }
}

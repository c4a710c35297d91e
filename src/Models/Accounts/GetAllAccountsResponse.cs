/*
 * Returns a page of accounts or an error. Unlike the case list response, the error path also fills
 * Data and Pagination with empty defaults instead of nulls.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;
using System.Text.Json.Serialization;

namespace CYVITIX.Directory.Contract.Models.Accounts
{
    [DataContract]
    public class GetAllAccountsResponse : GrpcPagedListResponse<AccountData>
    {
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }

        [DataMember(Order = 2)]
        public override AccountData[] Data { get; set; }

        /// <summary>
        /// Field order is Error, Data, Pagination, which differs from the case list response's
        /// Pagination-first order.
        /// </summary>
        [DataMember(Order = 3)]
        public override PaginationData Pagination { get; set; }

        public GetAllAccountsResponse(GrpcError error) {
            Data = [];
            Error = error;
            Pagination = new PaginationData();
        }

        /// <summary>
        /// Stores data and pagination exactly as given, so a null argument stays null.
        /// </summary>
        public GetAllAccountsResponse(AccountData[] data, PaginationData pagination) {
            Data = data;
            Pagination = pagination;
        }

        protected GetAllAccountsResponse() {
            Data = [];
            Pagination = new PaginationData();
        }
    }
}

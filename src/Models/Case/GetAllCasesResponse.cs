/*
 * Returns one page of case results or an error. Three constructors cover success, failure and an
 * empty default.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Case
{
    [DataContract]
    public class GetAllCasesResponse : GrpcPagedListResponse<CaseResult>
    {
        /// <summary>
        /// Pagination is field 1 and Data is field 2 here, the reverse of the account list
        /// response's order.
        /// </summary>
        [DataMember(Order = 1)]
        public override PaginationData Pagination { get; set; }

        [DataMember(Order = 2)]
        public override CaseResult[] Data { get; set; }

        [JsonIgnore]
        [DataMember(Order = 3)]
        public override GrpcError Error { get; set; }

        public GetAllCasesResponse(PaginationData pagination, CaseResult[] data)
        {
            Pagination = pagination;
            Data = data;
        }
        /// <summary>
        /// Leaves Data and Pagination null, unlike the parameterless constructor.
        /// </summary>
        public GetAllCasesResponse(GrpcError error)
        {
            Error = error;
        }
        /// <summary>
        /// Starts with an empty array and default pagination rather than nulls.
        /// </summary>
        public GetAllCasesResponse() 
        {
            Data = [];
            Pagination = new PaginationData();
        }
    }
}

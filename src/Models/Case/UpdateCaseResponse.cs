/*
 * Returns the updated case wrapped in CRMItemData, or an error. It follows the other case
 * responses but adds that extra wrapper around the data.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Case
{
    [DataContract]
    public class UpdateCaseResponse : GrpcDataResponse<CRMItemData<CrmCaseData>> {
        /// <summary>
        /// Serialized over gRPC as field 1, excluded from JSON.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }

        [DataMember(Order = 2)]
        public override CRMItemData<CrmCaseData> Data { get; set; }

        public UpdateCaseResponse(GrpcError error) {
            Error = error;
        }

        public UpdateCaseResponse(CRMItemData<CrmCaseData> data) {
            Data = data;
        }
        /// <summary>
        /// Leaves both Error and Data null.
        /// </summary>
        public UpdateCaseResponse() { }
    }
}

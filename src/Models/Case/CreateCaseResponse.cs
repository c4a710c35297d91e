/*
 * Returns the result of creating a case as either a GrpcError or the created case wrapped in
 * CRMItemData, matching the two data-setting constructors.
 */
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Directory.Contract.Models.Case {
    [DataContract]
    public class CreateCaseResponse : GrpcDataResponse<CRMItemData<CrmCaseData>> {
        public CreateCaseResponse(GrpcError error) {
            Error = error;
        }

        /// <summary>
        /// Chains to the parameterless constructor before it sets Data, so Error stays unset.
        /// </summary>
        public CreateCaseResponse(CRMItemData<CrmCaseData> data) : this() {
            Data = data;
        }

        public CreateCaseResponse() {
        }

        /// <summary>
        /// Excluded from JSON, so JSON clients receive only Data.
        /// </summary>
        [JsonIgnore]
        [DataMember(Order = 1)]
        public override GrpcError Error { get; set; }

        [DataMember(Order = 2)]
        public override CRMItemData<CrmCaseData> Data { get; set; }
    }
}

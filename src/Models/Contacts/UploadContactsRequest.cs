/*
 * Carries raw CSV text for a contact upload through a primary constructor. The protected
 * parameterless constructor starts CsvContent as an empty string rather than null.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Directory.Contract.Models.Contacts {
    [DataContract]
    public class UploadContactsRequest(string csvContent) {
        protected UploadContactsRequest() : this(string.Empty) { 
        
        }

        [DataMember(Order = 1)]
        public string CsvContent { get; set; } = csvContent;
        
    }
}

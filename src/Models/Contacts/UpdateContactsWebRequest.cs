/*
 * Binds the CSV file uploaded in a web contact update. Required makes model validation reject a
 * request that has no file.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Http;
using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace CYVITIX.Directory.Contract.Models.Contacts;

[DataContract]
public class UpdateContactsWebRequest
{
    [Required]
    public IFormFile ContactCSV { get; set; }
}

/*
 * Plain account shape built from datastore types: it has no data contract attributes and nests the
 * datastore's AddressInformation and SocialInfo rather than the Data types in this namespace.
 */
using CYVITIX.Service.Datastore.Postgres.Enums;
using CYVITIX.Service.Datastore.Postgres.Models;
using CYVITIX.Service.Datastore.Postgres.Models.Contacts;

namespace CYVITIX.Directory.Contract.Models;

public class CRMAccountDataDomain
{
    /// <summary>
    /// Only RemoteId and Name start as empty strings; the other members stay null.
    /// </summary>
    public string RemoteId { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Website { get; set; }
    public string Phone { get; set; }
    public string Industry { get; set; }
    public AddressInformation AddressInformation { get; set; }
    public SocialInfo[] SocialInfoData { get; set; }
}

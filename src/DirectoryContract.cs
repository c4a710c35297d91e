/*
 * Describes the Directory service for discovery: a fixed name, a version taken from the assembly,
 * a settable key, and default local service and gateway URLs.
 */
using System;
using CYVITIX.Service.Base.Models.Discovery;

namespace CYVITIX.Directory.Contract;

public class DirectoryContract : IServiceContract
{
    public string ServiceName => "CYVITIX.Directory";
    /// <summary>
    /// The version is read from the assembly that holds this type, so it changes only when that
    /// assembly's version changes.
    /// </summary>
    public string ServiceVersion { get; } = $"{typeof(DirectoryContract).Assembly.GetName().Version}";
    public string SecurityKey { get; set; } = string.Empty;
    public string ServiceUrl { get; set; } = "https://localhost:5062";
    public string GatewayUrl { get; set; } = "https://localhost:8080";
}

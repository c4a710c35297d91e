/*
 * Resolves an IContactsService through the DiscoverableService base and always looks it up under
 * the Directory contract's service name.
 */
using Microsoft.Extensions.Configuration;
using ServiceRegister;
using System;
using System.Threading;
using System.Threading.Tasks;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Directory.Contract.Services;

[SingletonService]
public class DiscoverableContactService : DiscoverableService<IContactsService>, IServiceUpdateListener
{
    /// <summary>
    /// A private DirectoryContract supplies the name, so this lookup follows any change to
    /// DirectoryContract.ServiceName.
    /// </summary>
    private readonly DirectoryContract _contract = new DirectoryContract();

    public DiscoverableContactService(IServiceProvider services,
        IConfiguration configuration) : base(services, configuration)
    {
    }

    public override string ServiceName => _contract.ServiceName;

    public override Task<IContactsService> GetServiceAsync(CancellationToken cancellationToken = default)
    {
        // Passes the contract name explicitly, so the contacts lookup uses the same name as the
        // other Directory interfaces.
        return base.GetServiceAsync(_contract.ServiceName, cancellationToken);
    }
}

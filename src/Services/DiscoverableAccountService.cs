/*
 * Resolves an IAccountsService through the DiscoverableService base and always looks it up under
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
public class DiscoverableAccountService : DiscoverableService<IAccountsService>, IServiceUpdateListener
{
    /// <summary>
    /// A private DirectoryContract supplies the name, so this lookup follows any change to
    /// DirectoryContract.ServiceName.
    /// </summary>
    private readonly DirectoryContract _contract = new DirectoryContract();

    public DiscoverableAccountService(IServiceProvider services,
        IConfiguration configuration) : base(services, configuration)
    {
    }

    public override string ServiceName => _contract.ServiceName;

    public override Task<IAccountsService> GetServiceAsync(CancellationToken cancellationToken = default)
    {
        // Passes the contract name explicitly; each of the six discoverable classes here resolves
        // under that same name.
        return base.GetServiceAsync(_contract.ServiceName, cancellationToken);
    }
}

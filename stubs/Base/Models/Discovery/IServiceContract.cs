/*
 * Stand-in for the maker's CYVITIX.Service.Base library: names a remote service.
 */
namespace CYVITIX.Service.Base.Models.Discovery;

public interface IServiceContract
{
    string ServiceName { get; }
}

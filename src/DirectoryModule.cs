/*
 * Implements the IModule interface but declares no members of its own.
 */
using ServiceRegister;

namespace CYVITIX.Directory.Contract;

public class DirectoryModule : IModule
{
}

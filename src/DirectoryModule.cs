using ServiceRegister;
using CYVITIX.Directory.Contract.Services;

namespace CYVITIX.Directory.Contract;

public class DirectoryModule : IModule
{
}

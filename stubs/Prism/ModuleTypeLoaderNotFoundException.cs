// Stand-in for Prism's ModuleTypeLoaderNotFoundException: Prism is not served by the package registry,
// so this holds only what BootstrapperSingleton reads of it.
using System;

namespace Prism.Modularity
{
    public class ModuleTypeLoaderNotFoundException : Exception
    {
        public ModuleTypeLoaderNotFoundException(string moduleName, string message) : base(message)
        {
            ModuleName = moduleName;
        }

        public string ModuleName { get; }
    }
}

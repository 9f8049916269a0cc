// Stands in for Prism.Core, which the package registry here does not serve.
using Prism.Ioc;

namespace Prism.Modularity
{
    /// <summary>
    /// A module that a host loads and lets register its types.
    /// </summary>
    public interface IModule
    {
        void RegisterTypes(IContainerRegistry containerRegistry);
    }
}

// Stands in for Prism.Core, which the package registry here does not serve.
using System;

namespace Prism.Ioc
{
    /// <summary>
    /// What a module registers its types into.
    /// </summary>
    public interface IContainerRegistry
    {
        IContainerRegistry RegisterInstance(Type type, object instance);
    }
}

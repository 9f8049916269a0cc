using Prism.Ioc;
using Prism.Modularity;

namespace CalroVex.PrismUtility
{
    /// <summary>
    /// A Prism module that is itself the service T: loading it registers the module instance as T.
    /// </summary>
    public abstract class SelfService<T> : IModule
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterInstance(typeof(T), this);
        }
    }
}

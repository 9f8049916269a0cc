// Stands in for Prism.Core, which the package registry here does not serve: a Prism app's container.
using System;
using System.Collections.Generic;

namespace Prism.Ioc
{
    /// <summary>
    /// Holds one instance per registered type.
    /// </summary>
    public class Container : IContainerRegistry
    {
        private readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

        public IContainerRegistry RegisterInstance(Type type, object instance)
        {
            instances[type] = instance;
            return this;
        }

        public object Resolve(Type type)
        {
            return instances[type];
        }
    }
}

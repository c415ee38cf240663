/*
 * Adapts a Windsor container to the Common Service Locator. The base class's public lookups call
 * these two overrides, which pass each request on to the container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Castle.Windsor;
using CommonServiceLocator;

namespace MvcShop.Core.Architecture.Windsor
{
    /// <summary>
    /// IServiceLocator over a Windsor container.
    /// </summary>
    public class WindsorServiceLocator : ServiceLocatorImplBase
    {
        private readonly IWindsorContainer _container;

        public WindsorServiceLocator(IWindsorContainer container)
        {
            _container = container;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            // A null key resolves by service type alone; otherwise the key is used as the
            // component's registered name.
            return key == null ? _container.Resolve(serviceType) : _container.Resolve(key, serviceType);
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            // ResolveAll returns an Array, which is cast here to the object sequence the base
            // class expects.
            return _container.ResolveAll(serviceType).Cast<object>();
        }
    }
}

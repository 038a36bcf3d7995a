// Part of the stand-in for Nyx.Mvc.Unity: MVC's dependency resolver over the Unity container.
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Unity;

namespace Nyx.Mvc.Unity
{
    public class UnityDependencyResolver : IDependencyResolver
    {
        public UnityDependencyResolver(IUnityContainer container)
        {
            this.container = container;
        }

        public object GetService(Type serviceType)
        {
            try
            {
                return container.Resolve(serviceType);
            }
            catch (ResolutionFailedException)
            {
                // MVC expects null for a service the container cannot build, and then uses its own.
                return null;
            }
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            return container.ResolveAll(serviceType);
        }

        private readonly IUnityContainer container;
    }
}

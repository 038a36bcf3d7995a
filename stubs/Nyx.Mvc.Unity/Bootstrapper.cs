// Stand-in for the Nyx.Mvc.Unity library, which no registry serves: only what MvcApplication calls.
using System;
using System.Linq;
using System.Web.Mvc;
using Unity;

namespace Nyx.Mvc.Unity
{
    public static class Bootstrapper
    {
        /// <summary>
        /// Creates the container, hands it to configure, then has MVC build controllers and fill
        /// filter attributes through it.
        /// </summary>
        public static void ConfigureUnityContainer(Action<IUnityContainer> configure)
        {
            var container = new UnityContainer();
            configure(container);

            DependencyResolver.SetResolver(new UnityDependencyResolver(container));
            FilterProviders.Providers.Remove(FilterProviders.Providers.OfType<FilterAttributeFilterProvider>().Single());
            FilterProviders.Providers.Add(new UnityFilterAttributeFilterProvider(container));
        }
    }
}

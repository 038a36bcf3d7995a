/*
 * Sets up the MVC application at startup. It configures Unity through Bootstrapper with a callback
 * that adds the myth registrations. It then installs the global error filter and the default
 * route. The container step comes first, so the registrations exist before any request is routed.
 */
using System;
using System.Web.Mvc;
using System.Web.Routing;
using Unity;
using Nyx.Mvc.Unity;
using TelerikTestUnityDependencies.Modules;

namespace TelerikTestUnityDependencies
{
    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            // Keeps .axd handler requests out of MVC routing.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // Missing segments take the defaults, so "/" maps to Home/Index and id may be absent.
            routes.MapRoute(
                "Default", // Route name
                "{controller}/{action}/{id}", // URL with parameters
                new { controller = "Home", action = "Index", id = UrlParameter.Optional } // Parameter defaults
            );
        }

        protected void Application_Start()
        {
            Bootstrapper.ConfigureUnityContainer(
                (IUnityContainer dependencies) =>
                {
                    // Adding the extension runs MythExtension.Initialize against this container.
                    dependencies.AddNewExtension<MythExtension>();
                });

            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);
        }
    }
}

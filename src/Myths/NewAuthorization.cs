/*
 * An authorization filter that admits a request only when both injected myths report available.
 * The "Loki" and "Silk" registration names select which implementations fill the properties.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Unity;

namespace TelerikTestUnityDependencies.Myths
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true, AllowMultiple = true)]
    public class NewAuthorization : AuthorizeAttribute
    {
        [Dependency("Loki")]
        public IAvailable FirstMyth { get; set; }

        [Dependency("Silk")]
        public IAvailable SecondMyth { get; set; }

        protected override bool AuthorizeCore(HttpContextBase httpContext)
        {
            // Unset properties throw here, so property injection must run before authorization.
            return (FirstMyth.IsAvailable && SecondMyth.IsAvailable);
        }
    }
}

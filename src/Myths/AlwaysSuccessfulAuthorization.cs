/*
 * Authorizes MVC requests using only the IsAvailable flag of the IAvailable that Unity registers
 * under "Loki"; the request itself is never inspected.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Unity;
using TelerikTestUnityDependencies;

namespace TelerikTestUnityDependencies.Myths
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true, AllowMultiple = true)]
    public class AlwaysSuccessfulAuthorization : AuthorizeAttribute
    {
        private IAvailable _firstMyth;

        /// <summary>
        /// Unity sets this by property injection, so it stays null unless the container builds up
        /// the attribute first.
        /// </summary>
        [Dependency("Loki")]
        public IAvailable FirstMyth
        {
            get { return _firstMyth; }
            set { _firstMyth = value; }
        }

        protected override bool AuthorizeCore(HttpContextBase httpContext)
        { 
            // False makes the base AuthorizeAttribute reject the request as unauthorized.
            return FirstMyth.IsAvailable;
        }
    }
}

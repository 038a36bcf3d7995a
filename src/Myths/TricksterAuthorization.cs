/*
 * Authorizes MVC requests using only the IsAvailable flag of the IAvailable that Unity registers
 * under "Hermes"; the request itself is never inspected.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Unity;
using TelerikTestUnityDependencies;

namespace TelerikTestUnityDependencies.Myths
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true, AllowMultiple = true)]
    public class TricksterAuthorization : AuthorizeAttribute
    {
        private IAvailable _secondMyth;

        /// <summary>
        /// Unity sets this by property injection, so it stays null unless the container builds up
        /// the attribute first.
        /// </summary>
        [Dependency("Hermes")]
        public IAvailable SecondMyth
        {
            get {return _secondMyth;}
            set { _secondMyth = value; }
        }

        protected override bool AuthorizeCore(HttpContextBase httpContext)
        {
            // False makes the base AuthorizeAttribute reject the request as unauthorized.
            return SecondMyth.IsAvailable;
        }
    }
}

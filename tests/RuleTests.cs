/*
 * Tests NewAuthorization and TestController in process, with no web server.
 */
using System.Web.Mvc;
using TelerikTestUnityDependencies.Controllers;
using TelerikTestUnityDependencies.Modules;
using TelerikTestUnityDependencies.Myths;
using Unity;
using Xunit;

namespace TelerikTestUnityDependencies.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Subclass only exposes the protected AuthorizeCore; it passes a null context.
        /// </summary>
        private class Authorization : NewAuthorization
        {
            public bool Authorize()
            {
                return AuthorizeCore(null);
            }
        }

        [Fact]
        public void NewAuthorizationLetsThroughOnlyWhenLokiAndSilkAreBothAvailable()
        {
            // The first check expects an instance filled by this container alone to pass, with
            // both myths available.
            var container = new UnityContainer().AddNewExtension<MythExtension>();
            Assert.True(container.BuildUp(new Authorization()).Authorize());

            var lokiDown = container.BuildUp(new Authorization());
            // Replacing one property after BuildUp makes only that myth unavailable.
            lokiDown.FirstMyth = new Loki { IsAvailable = false };
            Assert.False(lokiDown.Authorize());

            var silkDown = container.BuildUp(new Authorization());
            silkDown.SecondMyth = new Silk { IsAvailable = false };
            Assert.False(silkDown.Authorize());
        }

        [Fact]
        public void TestIndexRefusesWithNoServiceOrAnUnavailableOne()
        {
            // An empty service array gives the same refusal text as an unavailable service.
            var none = new TestController(new SomethingSpecial(new IAvailable[0])).Index();
            Assert.Equal("Dependencies are not set right", Assert.IsType<ContentResult>(none).Content);

            var silkDown = new SomethingSpecial(new IAvailable[] { new Loki(), new Silk { IsAvailable = false } });
            var refused = new TestController(silkDown).Index();
            Assert.Equal("Dependencies are not set right", Assert.IsType<ContentResult>(refused).Content);
        }
    }
}

/*
 * Registers two named IAvailable implementations and a SomethingSpecial built from them as a Unity
 * container extension.
 */
using Unity;
using Unity.Extension;
using Unity.Injection;
using TelerikTestUnityDependencies.Myths;

namespace TelerikTestUnityDependencies.Modules
{
    public class MythExtension : UnityContainerExtension
    {
        protected override void Initialize()
        {
            Container.RegisterType<IAvailable, Loki>("Loki")
                     .RegisterType<IAvailable, Silk>("Silk");

            // ResolveAll returns the named registrations, so Loki and Silk must be registered
            // first; both instances are built here and fixed as the constructor argument.
            Container.RegisterType<ITestAllAvailability, SomethingSpecial>(new InjectionConstructor(Container.ResolveAll<IAvailable>()));

            // Resolving once during Initialize makes a construction failure surface at startup.
            Container.Resolve<ITestAllAvailability>();
        }
    }
}

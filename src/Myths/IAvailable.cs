/*
 * Exposes whether one dependency is available, as read by NewAuthorization and SomethingSpecial.
 */
namespace TelerikTestUnityDependencies.Myths
{
    public interface IAvailable
    {
        bool IsAvailable { get; }
    }
}

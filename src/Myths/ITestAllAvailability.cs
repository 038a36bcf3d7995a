/*
 * Summarizes a set of dependencies: whether all are available, and how many.
 */
namespace TelerikTestUnityDependencies.Myths
{
    public interface ITestAllAvailability
    {
        bool AllAvailable { get; }
        int Count { get; }
    }
}

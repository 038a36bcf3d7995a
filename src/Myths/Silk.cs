/*
 * An IAvailable that reports itself available from construction, registered as "Silk".
 */
namespace TelerikTestUnityDependencies.Myths
{
    public class Silk : IAvailable
    {
        public Silk ()
        {
            IsAvailable = true;
        }

        public bool IsAvailable { get; set; }
    }
}

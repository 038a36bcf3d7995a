/*
 * An IAvailable that reports itself available from construction, registered as "Loki".
 */
namespace TelerikTestUnityDependencies.Myths
{
    public class Loki : IAvailable
    {
        public Loki()
        {
            IsAvailable = true;
        }

        public bool IsAvailable { get; set; }
    }
}

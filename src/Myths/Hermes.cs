/*
 * An IAvailable whose availability is chosen at random once, when the instance is created.
 */
using System;

namespace TelerikTestUnityDependencies.Myths
{
    public class Hermes : IAvailable
    {
        private bool _isAvailable;

        public Hermes()
        {
            var random = new Random();
            // Next(2) returns 0 or 1, so each instance is available about half the time.
            var value = random.Next(2);
            IsAvailable = value == 1;
        }

        public bool IsAvailable
        {
            get { return _isAvailable; }
            set { _isAvailable = value; }
        }
    }
}

/*
 * Snapshots the injected IAvailable instances into a list and reports whether all of them are
 * available and how many there are.
 */
using System.Collections.Generic;
using System.Linq;

namespace TelerikTestUnityDependencies.Myths
{
    public class SomethingSpecial : ITestAllAvailability
    {
        public SomethingSpecial(IEnumerable<IAvailable> availability)
        {
            // ToList enumerates the source once, so later reads use this fixed list.
            this.availability = availability.ToList();
        }

        public bool AllAvailable
        {
            get { return availability.All(e => e.IsAvailable); }
        }

        public int Count
        {
            get { return availability.Count; }
        }

        private readonly IList<IAvailable> availability;
    }
}

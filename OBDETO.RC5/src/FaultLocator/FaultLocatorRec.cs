/*
 * Pairs an enabled flag with a map from phasor index to double, which the constructor creates
 * empty and only the class itself can replace.
 */
using System.Collections.Generic;

namespace OBDETO.RC5.FaultLocator
{
    public class FaultLocatorRec
    {
        public FaultLocatorRec () { phasors = new Dictionary<ePhasorIndexes, double> (); }

        public Dictionary<ePhasorIndexes, double> phasors { get; private set; }
        //vkluchen li lokator
        public bool                               enabled { get; set; }
    }
}

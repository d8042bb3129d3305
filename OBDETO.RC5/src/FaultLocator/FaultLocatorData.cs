/*
 * Holds fault locator records keyed by phasor row; the constructor starts the dictionary empty so
 * callers can add rows directly.
 */
using System.Collections.Generic;
using OBDETO.RC5.Enums;
using CYDENOR.Common;

namespace OBDETO.RC5.FaultLocator
{
    public class FaultLocatorData
    {
        public Dictionary<ePhasorRows, FaultLocatorRec> rows;

        public FaultLocatorData()
        {
            rows = new Dictionary<ePhasorRows, FaultLocatorRec>();
        }
    }
}

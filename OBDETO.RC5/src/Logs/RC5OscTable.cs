using System;
using CYDENOR.Common;

namespace OBDETO.RC5.Logs
{
    /// <summary>
    /// The sample rows of one oscillogram as a journal, for their display table.
    /// </summary>
    public class RC5OscTable : RC5JournalBase<RC5OscillogramRow>
    {
        public override eWellknownObjects Wko { get { return eWellknownObjects.ARM_OSC; } }
    }
}

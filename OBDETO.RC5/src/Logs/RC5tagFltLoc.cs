using System;
using OBDETO.RC5.Enums;

namespace OBDETO.RC5.Logs
{
    /// <summary>
    /// One entry of the fault locator table (tagFltLoc): the fault profile value (DP of DS 0), the
    /// phasor it fills, the phasor row and the scale factor the raw value is divided by.
    /// </summary>
    public struct RC5tagFltLoc
    {
        public int m_nValType;
        public int m_nIndex;
        public int m_nRows;
        public int m_nKfc;

        public RC5tagFltLoc(fltLocTypes valType, FaultLocator.ePhasorIndexes index, FaultLocator.ePhasorRows row, int kfc)
        {
            m_nValType = (int)valType;
            m_nIndex = (int)index;
            m_nRows = (int)row;
            m_nKfc = kfc;
        }
    }
}

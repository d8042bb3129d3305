/*
 * Declares the members every log record shares, together with the interface and source code
 * tables.
 */
using System;
using CYDENOR.Common;

namespace OBDETO.CM15.Structs.Logs
{
    public interface ILogRec
    {
        int Version { get; }
        uint Gn { get; } 
        uint Ni { get; }
        byte[] iDTArray { get; }
    }

    enum eInterface
    {
        Undef = 0,
        TDI = 1,
        PCI = 2,
        TCI = 3,
        IOI = 4,
        MMI = 5,
        RMMI = 6,
        MIReq = 7,
        Prot = 8,
        UDS = 9,
        EMI = 10,
    }

    /// <summary>
    /// Codes 0 to 6 match eInterface, but from 7 the two diverge (IMMI here, MIReq there); Count is
    /// one past the last code.
    /// </summary>
    enum eSource
    {
        Undef = 0,
        TDI = 1,
        PCI = 2,
        TCI = 3,
        IOI = 4,
        MMI = 5,
        RMMI = 6,
        IMMI = 7,
        BB0 = 8,
        BB1 = 9,
        LAN = 10,
        UDS = 11,
        Protection = 12,
        Count = 13,
    }
}

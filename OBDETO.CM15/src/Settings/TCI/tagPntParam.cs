/*
 * Declares three structures that pair a tagPnt with a deadband, differing in the deadband's width
 * and the field after it.
 */
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Settings.TCI
{
    /// <summary>
    /// Pack = 1 leaves no padding, so the fields follow back to back in declaration order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagPntParam
    {
        public tagPnt m_Pnt;
        public uint m_nDeadband;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagPntParam2
    {
        public tagPnt m_Pnt;
        public ushort m_nDeadband;
        public ushort m_nTimeout;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagPntParam3
    {
        public tagPnt m_Pnt;
        public ushort m_nDeadband;
        public uint m_nDeadbandAddress;
    }
}

/*
 * A fixed-layout energy-meter event log record (version 1), read and written as a packed block of
 * bytes. Fields are packed in declaration order with no padding. Properties read and write the
 * private fields directly. Only FParam1 and FParam2 hold data and carry DataPoint tags; FParam3 to
 * FParam8 return NaN. SIZE marshals the layout once and caches it.
 */
using System;
using CYDENOR.Common;

namespace OBDETO.CM15.Structs.Logs.EnergyMeterEventLog
{
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
  [DataStruct(eWellknownObjects.BCO_CM15_EnergyMeterEventLog, 1)]
  internal struct EnergyMeterEventLogRec_v1 : IEnergyMeterEventLogRec, ILogRec
  {
    /// <summary>
    /// Holds the cached marshalled size; zero means SIZE has not yet computed it.
    /// </summary>
    private static int fSIZE;
    private UInt32 fGn;
    private UInt16 fNi;
    private UInt16 fType;

    /// <summary>
    /// Stored inline in the packed layout as exactly 8 bytes, between fType and fEvent.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(
      System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
    private Byte[] fiDTArray;

    private Byte fEvent;
    private Byte _iParam1;

    private float fU1min;
    private float fFmin;

    public static int SIZE
    {
      get
      {
        if (fSIZE == 0)
        {
          fSIZE = System.Runtime.InteropServices.Marshal.SizeOf(typeof (EnergyMeterEventLogRec_v1));
        }
        return fSIZE;
      }
    }

    public int Version
    {
      get { return 1; }
    }


    public UInt32 Gn
    {
      get { return fGn; }
      set { fGn = value; }
    }

    public UInt32 Ni
    {
      get { return fNi; }
      // Convert.ToUInt16 throws OverflowException for values above 65535, so an out-of-range Ni
      // fails rather than being silently truncated.
      set { fNi = Convert.ToUInt16(value); }
    }

    public Byte[] iDTArray
    {
      get { return fiDTArray; }
      set { fiDTArray = value; }
    }

    public UInt16 Type
    {
      get { return fType; }
      set { fType = value; }
    }

    public Byte Event
    {
      get { return fEvent; }
      set { fEvent = value; }
    }

    public Byte iParam1
    {
      get { return _iParam1; }
      set { _iParam1 = value; }
    }

    [DataPoint(0, 1, eVT.f32, 1)]
    public float FParam1
    {
      get { return fU1min; }
      set { fU1min = value; }
    }

    [DataPoint(0, 2, eVT.f32, 1)]
    public float FParam2
    {
      get { return fFmin; }
      set { fFmin = value; }
    }

    /// <summary>
    /// Version 1 stores only two float parameters, so FParam3 through FParam8 are read-only and
    /// always report NaN rather than zero.
    /// </summary>
    public float FParam3
    {
      get { return Single.NaN; }
    }
    public float FParam4
    {
      get { return Single.NaN; }
    }
    public float FParam5
    {
      get { return Single.NaN; }
    }
    public float FParam6
    {
      get { return Single.NaN; }
    }
    public float FParam7
    {
      get { return Single.NaN; }
    }
    public float FParam8
    {
      get { return Single.NaN; }
    }
  }
}

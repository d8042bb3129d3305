namespace OBDETO.CM15.Structs.Logs.Osc
{
  /// <summary>
  /// The layout is packed to one byte, so SIZE gives 16 + 1 + 1 + 1 + 4 + 1 = 24 bytes with no
  /// padding before GnEvent.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
  internal struct OscIdent_v2
  {
    /// <summary>
    /// Cached marshalled size; zero means not yet computed.
    /// </summary>
    private static int _SIZE = 0;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
    public byte[] SN_CM; // Main CM serial number
    public byte TRG; // Oscillogram trigger

    public byte CM_type;  // CM type: 0 - feeder, 1- ashred, 2- outgoing
    public byte SM_type;
    
    public uint GnEvent; // Event index, GN
    public byte Osc_Run_code; // Oscillogram running code
  
    public static int SIZE
    {
      get
      {
        // Computed lazily once; racing threads would only compute the same value twice.
        if (_SIZE == 0)
        {
          _SIZE = System.Runtime.InteropServices.Marshal.SizeOf(typeof (OscIdent_v2));
        }
        return _SIZE;
      }
    }
  }
}

using System.Runtime.InteropServices;

namespace OBDETO.Legacy
{
  /// <summary>
  /// One point of a tabulated curve as the legacy program stored it in the "Sections points"
  /// binary props: current (A) and time (s), two 4-byte floats without padding, 8 bytes a point.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  internal struct TELAIPoint
  {
    public float Curr;
    public float Time;
  }
}

/*
 * A packed settings block of 111 single-byte fields that maps input and output assignments to
 * tagged data points. Declaration order is the byte order, so moving, inserting or removing a
 * field shifts every later byte. Each field is tagged with the same first DataPoint argument, its
 * own index and u08. Indices run 1–2 for the general settings, 16–100 for the outputs and 128–151
 * for the inputs and their delays; the gaps between the ranges take no bytes. Init assigns only
 * the general settings and the ten delays; outputs and inputs keep their existing values.
 */
namespace OBDETO.CM15.Structs.Settings.Comms
{

  /// <summary>
  /// Pack = 1 with byte-only fields gives no padding, so the marshalled size equals the field
  /// count: 2 + 85 + 14 + 10 = 111 bytes.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
  internal struct IOI_v5
  {
    #region General

    /// <summary>
    /// The two general settings occupy the first two bytes, tagged 1 and 2; Init resets both to 0.
    /// </summary>
    [DataPoint(1001, 1, eVT.u08, 2)]
    public byte InputVoltageType;
    [DataPoint(1001, 2, eVT.u08, 2)]
    public byte RatedInputVoltage;

    #endregion

    #region Voltage outputs

    /// <summary>
    /// The output fields have contiguous tags from 16 to 100, so the DataPoint index of each output
    /// is its position in this region plus 16. Tags 3 to 15 are not used anywhere in the struct.
    /// </summary>
    [DataPoint(1001, 16, eVT.u08, 2)]
    public byte Output_RemoteOn;
    [DataPoint(1001, 17, eVT.u08, 2)]
    public byte Output_Lockout;
    [DataPoint(1001, 18, eVT.u08, 2)]
    public byte Output_ArcLockout;
    [DataPoint(1001, 19, eVT.u08, 2)]
    public byte Output_CMFault;
    [DataPoint(1001, 20, eVT.u08, 2)]
    public byte Output_Malfunction;
    [DataPoint(1001, 21, eVT.u08, 2)]
    public byte Output_Warning;
    [DataPoint(1001, 22, eVT.u08, 2)]
    public byte Output_ProtOn;
    [DataPoint(1001, 23, eVT.u08, 2)]
    public byte Output_AROn;
    [DataPoint(1001, 24, eVT.u08, 2)]
    public byte Output_ABROn;
    [DataPoint(1001, 25, eVT.u08, 2)]
    public byte Output_Group1On;
    [DataPoint(1001, 26, eVT.u08, 2)]
    public byte Output_Group2On;
    [DataPoint(1001, 27, eVT.u08, 2)]
    public byte Output_Group3On;
    [DataPoint(1001, 28, eVT.u08, 2)]
    public byte Output_Group4On;
    /// <summary>
    /// Output_UDsignal1 through Output_UDsignal64 take tags 29 to 92, so signal N has tag 28 + N;
    /// adding or removing one shifts the named outputs that follow.
    /// </summary>
    [DataPoint(1001, 29, eVT.u08, 2)]
    public byte Output_UDsignal1;
    [DataPoint(1001, 30, eVT.u08, 2)]
    public byte Output_UDsignal2;
    [DataPoint(1001, 31, eVT.u08, 2)]
    public byte Output_UDsignal3;
    [DataPoint(1001, 32, eVT.u08, 2)]
    public byte Output_UDsignal4;
    [DataPoint(1001, 33, eVT.u08, 2)]
    public byte Output_UDsignal5;
    [DataPoint(1001, 34, eVT.u08, 2)]
    public byte Output_UDsignal6;
    [DataPoint(1001, 35, eVT.u08, 2)]
    public byte Output_UDsignal7;
    [DataPoint(1001, 36, eVT.u08, 2)]
    public byte Output_UDsignal8;
    [DataPoint(1001, 37, eVT.u08, 2)]
    public byte Output_UDsignal9;
    [DataPoint(1001, 38, eVT.u08, 2)]
    public byte Output_UDsignal10;
    [DataPoint(1001, 39, eVT.u08, 2)]
    public byte Output_UDsignal11;
    [DataPoint(1001, 40, eVT.u08, 2)]
    public byte Output_UDsignal12;
    [DataPoint(1001, 41, eVT.u08, 2)]
    public byte Output_UDsignal13;
    [DataPoint(1001, 42, eVT.u08, 2)]
    public byte Output_UDsignal14;
    [DataPoint(1001, 43, eVT.u08, 2)]
    public byte Output_UDsignal15;
    [DataPoint(1001, 44, eVT.u08, 2)]
    public byte Output_UDsignal16;
    [DataPoint(1001, 45, eVT.u08, 2)]
    public byte Output_UDsignal17;
    [DataPoint(1001, 46, eVT.u08, 2)]
    public byte Output_UDsignal18;
    [DataPoint(1001, 47, eVT.u08, 2)]
    public byte Output_UDsignal19;
    [DataPoint(1001, 48, eVT.u08, 2)]
    public byte Output_UDsignal20;
    [DataPoint(1001, 49, eVT.u08, 2)]
    public byte Output_UDsignal21;
    [DataPoint(1001, 50, eVT.u08, 2)]
    public byte Output_UDsignal22;
    [DataPoint(1001, 51, eVT.u08, 2)]
    public byte Output_UDsignal23;
    [DataPoint(1001, 52, eVT.u08, 2)]
    public byte Output_UDsignal24;
    [DataPoint(1001, 53, eVT.u08, 2)]
    public byte Output_UDsignal25;
    [DataPoint(1001, 54, eVT.u08, 2)]
    public byte Output_UDsignal26;
    [DataPoint(1001, 55, eVT.u08, 2)]
    public byte Output_UDsignal27;
    [DataPoint(1001, 56, eVT.u08, 2)]
    public byte Output_UDsignal28;
    [DataPoint(1001, 57, eVT.u08, 2)]
    public byte Output_UDsignal29;
    [DataPoint(1001, 58, eVT.u08, 2)]
    public byte Output_UDsignal30;
    [DataPoint(1001, 59, eVT.u08, 2)]
    public byte Output_UDsignal31;
    [DataPoint(1001, 60, eVT.u08, 2)]
    public byte Output_UDsignal32;
    [DataPoint(1001, 61, eVT.u08, 2)]
    public byte Output_UDsignal33;
    [DataPoint(1001, 62, eVT.u08, 2)]
    public byte Output_UDsignal34;
    [DataPoint(1001, 63, eVT.u08, 2)]
    public byte Output_UDsignal35;
    [DataPoint(1001, 64, eVT.u08, 2)]
    public byte Output_UDsignal36;
    [DataPoint(1001, 65, eVT.u08, 2)]
    public byte Output_UDsignal37;
    [DataPoint(1001, 66, eVT.u08, 2)]
    public byte Output_UDsignal38;
    [DataPoint(1001, 67, eVT.u08, 2)]
    public byte Output_UDsignal39;
    [DataPoint(1001, 68, eVT.u08, 2)]
    public byte Output_UDsignal40;
    [DataPoint(1001, 69, eVT.u08, 2)]
    public byte Output_UDsignal41;
    [DataPoint(1001, 70, eVT.u08, 2)]
    public byte Output_UDsignal42;
    [DataPoint(1001, 71, eVT.u08, 2)]
    public byte Output_UDsignal43;
    [DataPoint(1001, 72, eVT.u08, 2)]
    public byte Output_UDsignal44;
    [DataPoint(1001, 73, eVT.u08, 2)]
    public byte Output_UDsignal45;
    [DataPoint(1001, 74, eVT.u08, 2)]
    public byte Output_UDsignal46;
    [DataPoint(1001, 75, eVT.u08, 2)]
    public byte Output_UDsignal47;
    [DataPoint(1001, 76, eVT.u08, 2)]
    public byte Output_UDsignal48;
    [DataPoint(1001, 77, eVT.u08, 2)]
    public byte Output_UDsignal49;
    [DataPoint(1001, 78, eVT.u08, 2)]
    public byte Output_UDsignal50;
    [DataPoint(1001, 79, eVT.u08, 2)]
    public byte Output_UDsignal51;
    [DataPoint(1001, 80, eVT.u08, 2)]
    public byte Output_UDsignal52;
    [DataPoint(1001, 81, eVT.u08, 2)]
    public byte Output_UDsignal53;
    [DataPoint(1001, 82, eVT.u08, 2)]
    public byte Output_UDsignal54;
    [DataPoint(1001, 83, eVT.u08, 2)]
    public byte Output_UDsignal55;
    [DataPoint(1001, 84, eVT.u08, 2)]
    public byte Output_UDsignal56;
    [DataPoint(1001, 85, eVT.u08, 2)]
    public byte Output_UDsignal57;
    [DataPoint(1001, 86, eVT.u08, 2)]
    public byte Output_UDsignal58;
    [DataPoint(1001, 87, eVT.u08, 2)]
    public byte Output_UDsignal59;
    [DataPoint(1001, 88, eVT.u08, 2)]
    public byte Output_UDsignal60;
    [DataPoint(1001, 89, eVT.u08, 2)]
    public byte Output_UDsignal61;
    [DataPoint(1001, 90, eVT.u08, 2)]
    public byte Output_UDsignal62;
    [DataPoint(1001, 91, eVT.u08, 2)]
    public byte Output_UDsignal63;
    [DataPoint(1001, 92, eVT.u08, 2)]
    public byte Output_UDsignal64;
    /// <summary>
    /// The named outputs after the user-defined signals continue from tag 93 up to
    /// Output_ProtActive at 100.
    /// </summary>
    [DataPoint(1001, 93, eVT.u08, 2)]
    public byte Output_ZSCGOn;
    [DataPoint(1001, 94, eVT.u08, 2)]
    public byte Output_HLOn;
    [DataPoint(1001, 95, eVT.u08, 2)]
    public byte Output_EFOn;
    [DataPoint(1001, 96, eVT.u08, 2)]
    public byte Output_SEFOn;
    [DataPoint(1001, 97, eVT.u08, 2)]
    public byte Output_Closed;
    [DataPoint(1001, 98, eVT.u08, 2)]
    public byte Output_Shutdown;
    [DataPoint(1001, 99, eVT.u08, 2)]
    public byte Output_TripUpstreamCB;
    [DataPoint(1001, 100, eVT.u08, 2)]
    public byte Output_ProtActive;

    #endregion

    #region Voltage inputs
    /// <summary>
    /// Input tags restart at 128, leaving 101 to 127 unassigned. Input1 through Input14 take 128 to
    /// 141, so input N has tag 127 + N.
    /// </summary>
    [DataPoint(1001, 128, eVT.u08, 2)]
    public byte Input1;
    [DataPoint(1001, 129, eVT.u08, 2)]
    public byte Input2;
    [DataPoint(1001, 130, eVT.u08, 2)]
    public byte Input3;
    [DataPoint(1001, 131, eVT.u08, 2)]
    public byte Input4;
    [DataPoint(1001, 132, eVT.u08, 2)]
    public byte Input5;
    [DataPoint(1001, 133, eVT.u08, 2)]
    public byte Input6;
    [DataPoint(1001, 134, eVT.u08, 2)]
    public byte Input7;
    [DataPoint(1001, 135, eVT.u08, 2)]
    public byte Input8;
    [DataPoint(1001, 136, eVT.u08, 2)]
    public byte Input9;
    [DataPoint(1001, 137, eVT.u08, 2)]
    public byte Input10;
    [DataPoint(1001, 138, eVT.u08, 2)]
    public byte Input11;
    [DataPoint(1001, 139, eVT.u08, 2)]
    public byte Input12;
    [DataPoint(1001, 140, eVT.u08, 2)]
    public byte Input13;
    [DataPoint(1001, 141, eVT.u08, 2)]
    public byte Input14;

    /// <summary>
    /// The delays use 5 as the last DataPoint argument, where every other field uses 2. Tags 142 to
    /// 151 cover TimeDelay_Input1 through TimeDelay_Input10; Input11 to Input14 have no delay field
    /// here.
    /// </summary>
    [DataPoint(1001, 142, eVT.u08, 5)]
    public byte TimeDelay_Input1;
    [DataPoint(1001, 143, eVT.u08, 5)]
    public byte TimeDelay_Input2;
    [DataPoint(1001, 144, eVT.u08, 5)]
    public byte TimeDelay_Input3;
    [DataPoint(1001, 145, eVT.u08, 5)]
    public byte TimeDelay_Input4;
    [DataPoint(1001, 146, eVT.u08, 5)]
    public byte TimeDelay_Input5;
    [DataPoint(1001, 147, eVT.u08, 5)]
    public byte TimeDelay_Input6;
    [DataPoint(1001, 148, eVT.u08, 5)]
    public byte TimeDelay_Input7;
    [DataPoint(1001, 149, eVT.u08, 5)]
    public byte TimeDelay_Input8;
    [DataPoint(1001, 150, eVT.u08, 5)]
    public byte TimeDelay_Input9;
    [DataPoint(1001, 151, eVT.u08, 5)]
    public byte TimeDelay_Input10;

    #endregion

    /// <summary>
    /// Sets the defaults: voltage type and rating to 0 and each of the ten input delays to 12. All
    /// 85 output bytes and 14 input bytes are left as they were, so on a freshly created struct
    /// they stay at the default zero.
    /// </summary>
    public void Init ()
    {
      InputVoltageType = 0;
      RatedInputVoltage = 0;

      // Every delay gets the same default, 12; the code gives no unit for it.
      TimeDelay_Input1 = 12;
      TimeDelay_Input2 = 12;
      TimeDelay_Input3 = 12;
      TimeDelay_Input4 = 12;
      TimeDelay_Input5 = 12;
      TimeDelay_Input6 = 12;
      TimeDelay_Input7 = 12;
      TimeDelay_Input8 = 12;
      TimeDelay_Input9 = 12;
      TimeDelay_Input10 = 12;
    }

  }
}

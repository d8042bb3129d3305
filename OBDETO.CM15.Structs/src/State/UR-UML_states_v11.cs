/*
 * Declares two fixed binary layouts made only of 16-bit unsigned fields, each tagged with a
 * DataPoint attribute. Each attribute holds a group number, the field's 1-based position, eVT.u16
 * and a 1. Both structs use sequential layout with Pack = 1, so fields sit back to back in
 * declaration order with no padding. A field's byte offset is therefore 2 × (position − 1). Every
 * field in the first struct carries group 2005, and every field in the second carries group 2004.
 */
using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.State
{
   /// <summary>
   /// Holds 64 UInt16 fields, so the packed size is 64 × 2 = 128 bytes. Field order is the layout:
   /// moving a field shifts the byte offsets of all fields after it, and its attribute index would
   /// then no longer match its position.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Pack = 1)]
   struct SS_UDsignals_v1
   {
      /// <summary>
      /// The attribute's second argument equals the field's position. This one sits at byte offset
      /// 0, and each following field is 2 bytes further on.
      /// </summary>
      [DataPoint(2005, 1, eVT.u16, 1)]
      public UInt16 UDsignal1;
      [DataPoint(2005, 2, eVT.u16, 1)]
      public UInt16 UDsignal2;
      [DataPoint(2005, 3, eVT.u16, 1)]
      public UInt16 UDsignal3;
      [DataPoint(2005, 4, eVT.u16, 1)]
      public UInt16 UDsignal4;
      [DataPoint(2005, 5, eVT.u16, 1)]
      public UInt16 UDsignal5;
      [DataPoint(2005, 6, eVT.u16, 1)]
      public UInt16 UDsignal6;
      [DataPoint(2005, 7, eVT.u16, 1)]
      public UInt16 UDsignal7;
      [DataPoint(2005, 8, eVT.u16, 1)]
      public UInt16 UDsignal8;
      [DataPoint(2005, 9, eVT.u16, 1)]
      public UInt16 UDsignal9;
      [DataPoint(2005, 10, eVT.u16, 1)]
      public UInt16 UDsignal10;
      [DataPoint(2005, 11, eVT.u16, 1)]
      public UInt16 UDsignal11;
      [DataPoint(2005, 12, eVT.u16, 1)]
      public UInt16 UDsignal12;
      [DataPoint(2005, 13, eVT.u16, 1)]
      public UInt16 UDsignal13;
      [DataPoint(2005, 14, eVT.u16, 1)]
      public UInt16 UDsignal14;
      [DataPoint(2005, 15, eVT.u16, 1)]
      public UInt16 UDsignal15;
      [DataPoint(2005, 16, eVT.u16, 1)]
      public UInt16 UDsignal16;
      [DataPoint(2005, 17, eVT.u16, 1)]
      public UInt16 UDsignal17;
      [DataPoint(2005, 18, eVT.u16, 1)]
      public UInt16 UDsignal18;
      [DataPoint(2005, 19, eVT.u16, 1)]
      public UInt16 UDsignal19;
      [DataPoint(2005, 20, eVT.u16, 1)]
      public UInt16 UDsignal20;
      [DataPoint(2005, 21, eVT.u16, 1)]
      public UInt16 UDsignal21;
      [DataPoint(2005, 22, eVT.u16, 1)]
      public UInt16 UDsignal22;
      [DataPoint(2005, 23, eVT.u16, 1)]
      public UInt16 UDsignal23;
      [DataPoint(2005, 24, eVT.u16, 1)]
      public UInt16 UDsignal24;
      [DataPoint(2005, 25, eVT.u16, 1)]
      public UInt16 UDsignal25;
      [DataPoint(2005, 26, eVT.u16, 1)]
      public UInt16 UDsignal26;
      [DataPoint(2005, 27, eVT.u16, 1)]
      public UInt16 UDsignal27;
      [DataPoint(2005, 28, eVT.u16, 1)]
      public UInt16 UDsignal28;
      [DataPoint(2005, 29, eVT.u16, 1)]
      public UInt16 UDsignal29;
      [DataPoint(2005, 30, eVT.u16, 1)]
      public UInt16 UDsignal30;
      /// <summary>
      /// Worked example: position 31 gives a byte offset of (31 − 1) × 2 = 60, covering bytes 60
      /// and 61.
      /// </summary>
      [DataPoint(2005, 31, eVT.u16, 1)]
      public UInt16 UDsignal31;
      [DataPoint(2005, 32, eVT.u16, 1)]
      public UInt16 UDsignal32;
      [DataPoint(2005, 33, eVT.u16, 1)]
      public UInt16 UDsignal33;
      [DataPoint(2005, 34, eVT.u16, 1)]
      public UInt16 UDsignal34;
      [DataPoint(2005, 35, eVT.u16, 1)]
      public UInt16 UDsignal35;
      [DataPoint(2005, 36, eVT.u16, 1)]
      public UInt16 UDsignal36;
      [DataPoint(2005, 37, eVT.u16, 1)]
      public UInt16 UDsignal37;
      [DataPoint(2005, 38, eVT.u16, 1)]
      public UInt16 UDsignal38;
      [DataPoint(2005, 39, eVT.u16, 1)]
      public UInt16 UDsignal39;
      [DataPoint(2005, 40, eVT.u16, 1)]
      public UInt16 UDsignal40;
      [DataPoint(2005, 41, eVT.u16, 1)]
      public UInt16 UDsignal41;
      [DataPoint(2005, 42, eVT.u16, 1)]
      public UInt16 UDsignal42;
      [DataPoint(2005, 43, eVT.u16, 1)]
      public UInt16 UDsignal43;
      [DataPoint(2005, 44, eVT.u16, 1)]
      public UInt16 UDsignal44;
      [DataPoint(2005, 45, eVT.u16, 1)]
      public UInt16 UDsignal45;
      [DataPoint(2005, 46, eVT.u16, 1)]
      public UInt16 UDsignal46;
      [DataPoint(2005, 47, eVT.u16, 1)]
      public UInt16 UDsignal47;
      [DataPoint(2005, 48, eVT.u16, 1)]
      public UInt16 UDsignal48;
      [DataPoint(2005, 49, eVT.u16, 1)]
      public UInt16 UDsignal49;
      [DataPoint(2005, 50, eVT.u16, 1)]
      public UInt16 UDsignal50;
      [DataPoint(2005, 51, eVT.u16, 1)]
      public UInt16 UDsignal51;
      [DataPoint(2005, 52, eVT.u16, 1)]
      public UInt16 UDsignal52;
      [DataPoint(2005, 53, eVT.u16, 1)]
      public UInt16 UDsignal53;
      [DataPoint(2005, 54, eVT.u16, 1)]
      public UInt16 UDsignal54;
      [DataPoint(2005, 55, eVT.u16, 1)]
      public UInt16 UDsignal55;
      [DataPoint(2005, 56, eVT.u16, 1)]
      public UInt16 UDsignal56;
      [DataPoint(2005, 57, eVT.u16, 1)]
      public UInt16 UDsignal57;
      [DataPoint(2005, 58, eVT.u16, 1)]
      public UInt16 UDsignal58;
      [DataPoint(2005, 59, eVT.u16, 1)]
      public UInt16 UDsignal59;
      [DataPoint(2005, 60, eVT.u16, 1)]
      public UInt16 UDsignal60;
      [DataPoint(2005, 61, eVT.u16, 1)]
      public UInt16 UDsignal61;
      [DataPoint(2005, 62, eVT.u16, 1)]
      public UInt16 UDsignal62;
      [DataPoint(2005, 63, eVT.u16, 1)]
      public UInt16 UDsignal63;
      /// <summary>
      /// The last field, at position 64, starts at byte offset 126 and ends the 128-byte layout. A
      /// new field added after it would take position 65 and offset 128.
      /// </summary>
      [DataPoint(2005, 64, eVT.u16, 1)]
      public UInt16 UDsignal64;
   }

   /// <summary>
   /// Holds 14 UInt16 fields, so the packed size is 14 × 2 = 28 bytes. As in the struct above, each
   /// attribute index follows declaration order, here under group 2004.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Pack = 1)]
   struct SS_UR_v1
   {
      /// <summary>
      /// The first field at offset 0. Every field in this struct is declared UInt16 with eVT.u16,
      /// so each is exactly 2 bytes wide.
      /// </summary>
      [DataPoint(2004, 1, eVT.u16, 1)]
      public UInt16 ArcTripReq;
      [DataPoint(2004, 2, eVT.u16, 1)]
      public UInt16 ProtOpenToLockout;
      [DataPoint(2004, 3, eVT.u16, 1)]
      public UInt16 ArcProtOpenToLockout;
      [DataPoint(2004, 4, eVT.u16, 1)]
      public UInt16 SuccessfulReclosing;
      [DataPoint(2004, 5, eVT.u16, 1)]
      public UInt16 ClosedExternally;
      [DataPoint(2004, 6, eVT.u16, 1)]
      public UInt16 OpenExternally;
      [DataPoint(2004, 7, eVT.u16, 1)]
      public UInt16 EventLogUpdated;
      [DataPoint(2004, 8, eVT.u16, 1)]
      public UInt16 MalfunctionLogUpdated;
      [DataPoint(2004, 9, eVT.u16, 1)]
      public UInt16 LoadProfileUpdated;
      [DataPoint(2004, 10, eVT.u16, 1)]
      public UInt16 FaultProfileUpdated;
      [DataPoint(2004, 11, eVT.u16, 1)]
      public UInt16 ChangeMessagesUpdated;
      [DataPoint(2004, 12, eVT.u16, 1)]
      public UInt16 MalfunctionLogChanged;
      [DataPoint(2004, 13, eVT.u16, 1)]
      public UInt16 AutomaticBackfeedRestoration;
      /// <summary>
      /// The last field, at position 14, sits at byte offset 26 and fills bytes 26 and 27.
      /// </summary>
      [DataPoint(2004, 14, eVT.u16, 1)]
      public UInt16 CommsLogUpdated;
   }
}

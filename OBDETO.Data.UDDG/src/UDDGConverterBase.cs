using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using CYDENOR.Common;

namespace OBDETO.Data.UDDG
{
	/// <summary>
	/// The base class for UDDG converters
	/// </summary>
	public class UDDGConverterBase
	{
		/// <summary>
		/// UInt32 limit (as per C++ ULONG_MAX)
		/// </summary>
		protected const uint ULONG_MAX = uint.MaxValue;

		/// <summary>
		/// A limit of the signal count for a text representation
		/// </summary>
		protected const int UDDG_SIGNAL_LIMIT_TEXT = 30;

		/// <summary>
		/// Gets the trigger type based on its name
		/// </summary>
		/// <param name="typeName">The name of trigger's type</param>
		/// <returns>A result of type search</returns>
		protected static eTriggerTypes GetTriggerType(string typeName)
		{
			// Converting name for SR trigger
			if(typeName == "SR") { typeName = "RS"; }

			// Enum.Parse is case-sensitive and throws on any name with no matching eTriggerTypes
			// member; "SR" is mapped to the "RS" member first.
			return (eTriggerTypes)Enum.Parse(typeof(eTriggerTypes), typeName);
		}

		#region Reading
		/// <summary>
		/// Reads a byte from a byte array
		/// </summary>
		/// <param name="bytes">The byte array</param>
		/// <param name="idx">The index FROM which to start reading</param>
		/// <returns>The read byte</returns>
		private static byte ReadBYTE(ref byte[] bytes, ref int idx)
		{
			return bytes[idx++];
		}

		/// <summary>
		/// Reads a word from a byte array
		/// </summary>
		/// <param name="bytes">The byte array</param>
		/// <param name="idx">The index FROM which to start reading</param>
		/// <returns>The read word</returns>
		private static ushort ReadWORD(ref byte[] bytes, ref int idx)
		{
			// BitConverter follows the machine's byte order, which is little-endian on .NET
			// Framework targets, matching BinaryWriter on the write side.
			var retVal = BitConverter.ToUInt16(bytes, idx);
			idx += 2;

			return retVal;
		}

		/// <summary>
		/// Reads a string from a byte array
		/// </summary>
		/// <param name="bytes">The byte array</param>
		/// <param name="idx">The index FROM which to start reading</param>
		/// <param name="len">The length of the string</param>
		/// <returns>The read string</returns>
		private static string ReadSTR(ref byte[] bytes, ref int idx, int len)
		{
			var retVal = "";
			// Each byte maps straight to a char, so bytes above 127 become Latin-1 code points,
			// not ASCII; exactly len bytes are consumed even when a terminator comes first.
			for(var i = 0; i < len; i++) { retVal += (char)bytes[idx++]; }

			// Trimming the null terminator
			var idxTerm = retVal.IndexOf('\0');
			// Only text before the first '\0' is kept, so padding added by WriteSTR is dropped on
			// read.
			if(idxTerm >= 0) { retVal = retVal.Substring(0, idxTerm); }

			return retVal;
		}

		/// <summary>
		/// Parses a double regardless of system culture
		/// </summary>
		/// <param name="str">The string to parse</param>
		/// <returns>A double value</returns>
		protected static double ParseDouble(string str)
		{
			// Replacing the "wrong" decimal separator
			if(str.Contains(',')) { str = str.Replace(',', '.'); }

			// Accepts both "0.5" and "0,5", e.g. "1,25" becomes 1.25; throws FormatException on an
			// empty or non-numeric field.
			return double.Parse(str, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Reads a double as a string from a byte array
		/// </summary>
		/// <param name="bytes">The byte array</param>
		/// <param name="idx">The index FROM which to start reading</param>
		/// <param name="len">The length of the string containing the double value</param>
		/// <returns>The read double</returns>
		private static double ReadDoubleAsSTR(ref byte[] bytes, ref int idx, int len)
		{
			var strVal = ReadSTR(ref bytes, ref idx, len);

			// Parsing it
			return ParseDouble(strVal);
		}
		#endregion

		#region Writing
		/// <summary>
		/// Writes a byte as an int
		/// </summary>
		/// <param name="writer">The BinaryWriter instance</param>
		/// <param name="val">The int to write as a byte</param>
		private static void WriteBYTE(BinaryWriter writer, int val)
		{
			writer.Write((byte)val);
		}

		/// <summary>
		/// Writes a byte as a bool
		/// </summary>
		/// <param name="writer">The BinaryWriter instance</param>
		/// <param name="val">The bool to write as a byte</param>
		private static void WriteBYTE(BinaryWriter writer, bool val)
		{
			// No need to convert to a byte - writer does it
			writer.Write(val);
		}

		/// <summary>
		/// Writes a word as an int
		/// </summary>
		/// <param name="writer">The BinaryWriter instance</param>
		/// <param name="val">The int to write as a word</param>
		private static void WriteWORD(BinaryWriter writer, int val)
		{
			// Values above 65535 are truncated to the low 16 bits, e.g. 65537 is written as 1.
			writer.Write((ushort)val);
		}

		/// <summary>
		/// Writes a word as an uint
		/// </summary>
		/// <param name="writer">The BinaryWriter instance</param>
		/// <param name="val">The uint to write as a word</param>
		private static void WriteWORD(BinaryWriter writer, uint val)
		{
			writer.Write((ushort)val);
		}

		/// <summary>
		/// Writes a word
		/// </summary>
		/// <param name="writer">The BinaryWriter instance</param>
		/// <param name="val">The ushort to write as a word</param>
		private static void WriteWORD(BinaryWriter writer, ushort val)
		{
			writer.Write(val);
		}

		/// <summary>
		/// Writes a string
		/// </summary>
		/// <param name="writer">The BinaryWriter instance</param>
		/// <param name="val">The string to write</param>
		/// <param name="len">Optional parameter - the length of the string to output</param>
		private static void WriteSTR(BinaryWriter writer, string val, int? len = null)
		{
			val = val ?? "";

			// If length is specified, altering the string
			if(len != null) {
				// With a length given, the output is always exactly len bytes: shorter text is
				// padded with '\0', longer text is cut.
				if(val.Length < len.Value) {
					val = val.PadRight(len.Value, '\0');
				} else if(val.Length > len.Value) {
					val = val.Substring(0, len.Value);
				}
			}

			// Encoding it
			var bytes = Encoding.ASCII.GetBytes(val);

			// Writing
			writer.Write(bytes);
		}

		/// <summary>
		/// Writes a double value
		/// </summary>
		/// <param name="writer">The BinaryWriter instance</param>
		/// <param name="val">The double to write</param>
		/// <param name="len">Optional parameter - the length of the string to output</param>
		private static void WriteDoubleAsSTR(BinaryWriter writer, double val, int? len = null)
		{
			// Ensuring that it is invariant almost everywhere
			WriteSTR(writer, val.ToString(CultureInfo.InvariantCulture), len);
		}
		#endregion

		#region Type Checks
		/// <summary>
		/// Checks whether a legacy type of element is a logic gate
		/// </summary>
		/// <param name="type">The element's type</param>
		/// <returns>True if it's a logic gate; false otherwise</returns>
		private static bool IsLogicGate(eUDDGOperators type)
		{
			// The upper bound 20 is a raw legacy code; any operator code from LogicAND2Input
			// through 20 is treated as a gate.
			return ((byte)type >= (byte)eUDDGOperators.LogicAND2Input &&
				(byte)type <= 20);
		}

		/// <summary>
		/// Checks whether a legacy type of element is an inverter
		/// </summary>
		/// <param name="type">The element's type</param>
		/// <returns>True if it's an inverter; false otherwise</returns>
		private static bool IsInverter(eUDDGOperators type)
		{
			return (type == eUDDGOperators.Inverter);
		}

		/// <summary>
		/// Checks whether a legacy type of element is a delay operator
		/// </summary>
		/// <param name="type">The element's type</param>
		/// <returns>True if it's an operator; false otherwise</returns>
		private static bool IsDelay(eUDDGOperators type)
		{
			return (type == eUDDGOperators.Delay);
		}

		/// <summary>
		/// Checks whether a legacy type of element is a relay operator
		/// </summary>
		/// <param name="type">The element's type</param>
		/// <returns>True if it's an operator; false otherwise</returns>
		private static bool IsRelay(eUDDGOperators type)
		{
			return (type == eUDDGOperators.Relay);
		}

		/// <summary>
		/// Checks whether a legacy type of element is a trigger
		/// </summary>
		/// <param name="type">The element's type</param>
		/// <returns>True if it's an trigger; false otherwise</returns>
		private static bool IsTrigger(eUDDGOperators type)
		{
			return ((byte)type >= (byte)eUDDGOperators.TriggerD &&
				(byte)type <= (byte)eUDDGOperators.TriggerT);
		}

		/// <summary>
		/// Checks whether a legacy type of element is a OLD trigger.
		/// </summary>
		/// <param name="type">The element's type</param>
		/// <returns>True if it's an old trigger; false otherwise</returns>
		private static bool IsOldTrigger(eUDDGOperators type)
		{
			return ((byte)type >= (byte)eUDDGOperators.TriggerD_obsolete &&
				(byte)type <= (byte)eUDDGOperators.TriggerT_obsolete);
		}

		/// <summary>
		/// Checks whether a legacy type of element is an OutSignal
		/// </summary>
		/// <param name="type">The element's type</param>
		/// <returns>True if it's an OutSignal; false otherwise</returns>
		private static bool IsOut(eUDDGOperators type)
		{
			return (type == eUDDGOperators.Out);
		}
		#endregion

		#region Legacy Conversion
		/// <summary>
		/// Reads a TrigInpGrp instance from a DB data
		/// </summary>
		/// <param name="grp">The group to read data into</param>
		/// <param name="dbData">The DB data</param>
		/// <param name="idx">The index FROM which to start reading</param>
		private static void ReadTriggerInputGroup(TrigInpGrp grp, ref byte[] dbData, ref int idx)
		{
			// Field order is flags word, then count byte; it must match the WriteWORD/WriteBYTE
			// order in SoftSchemeToSyrafenDB.
			var flags = ReadWORD(ref dbData, ref idx);
			var count = ReadBYTE(ref dbData, ref idx);

			// Initing
			grp.LegacyInit(flags, count);
		}

		/// <summary>
		/// Converts a byte array of DB UDDG into an instance of UDDGSchema
		/// </summary>
		/// <param name="dbData">The DB UDDG data</param>
		/// <returns>An instance of UDDGSchema</returns>
		public static UDDGSchema SyrafenDBToSoftScheme(byte[] dbData)
		{
			// The layout is: element count (word), name length (byte), name bytes, flag byte, then
			// the elements, then the link count and the links.
			var retVal = new UDDGSchema();

			var idx = 0;

			// Element count
			var count = ReadWORD(ref dbData, ref idx);

			// Scheme name
			var nameLen = ReadBYTE(ref dbData, ref idx);
			// Names longer than the limit are not read, but their bytes are still skipped below,
			// so the read position stays correct.
			if(nameLen <= UDDG_SIGNAL_LIMIT_TEXT) {
				// Reading it
				var schemeNameBytes = new byte[nameLen];
				Array.Copy(dbData, idx, schemeNameBytes, 0, nameLen);

				// The default name uses the scheme's Id, which has not been read from the data at
				// this point.
				retVal.Name = schemeNameBytes.ToZeroTerminatedString('_');
			} else {
				// Default name
				retVal.Name = string.Format("{0}. UD Signal {1}", retVal.Id + 1, retVal.Id + 1);
			}

			// Skipping the old name
			idx += nameLen;

			// IncInFltProf
			retVal.IncInFltProf = ReadBYTE(ref dbData, ref idx) != 0;

			// Checking if it's an empty scheme - early exit
			if(count == 0) { return retVal; }

			// If here - we have the circuit
			retVal.Circuit = UDDGCircuit.Create();

			// Circuit elements
			for(var i = 0; i < count; i++) {
				// Every element starts with the same 9-byte header: oper word, isOper byte, id
				// word, then y before x.
				var oper = ReadWORD(ref dbData, ref idx);
				var isOper = ReadBYTE(ref dbData, ref idx) != 0;
				var id = ReadWORD(ref dbData, ref idx);
				var y = ReadWORD(ref dbData, ref idx);
				var x = ReadWORD(ref dbData, ref idx);

				if(isOper) {
					var type = (eUDDGOperators)oper;
					if(IsLogicGate(type)) {
						var logicGate = new UDDGLogicGate(type, id, x, y);

						// The gate body is read as inputs byte then flags word; the writer uses
						// the same order.
						var inputs = ReadBYTE(ref dbData, ref idx);
						var flags = ReadWORD(ref dbData, ref idx);

						// Init the input groups
						logicGate.LegacyInit(flags, inputs);

						if(type >= eUDDGOperators.LogicAND2Input && type <= eUDDGOperators.LogicAND4Input) {
							logicGate.Type = eUDDGGates.AND;
						} else if(type >= eUDDGOperators.LogicOR2Input && type <= eUDDGOperators.LogicOR4Input) {
							logicGate.Type = eUDDGGates.OR;
						} else if(type >= eUDDGOperators.LogicXOR && type <= eUDDGOperators.LogicXOR) {
							logicGate.Type = eUDDGGates.XOR;
						}

						// Adding this element
						retVal.Circuit.Elements.Add(logicGate);
					} else if(IsInverter(type)) {
						var inputCount = ReadBYTE(ref dbData, ref idx);

						var inv = new UDDGLogicGate(eUDDGGates.NOT, inputCount, id, x, y);
						inv.Output = eContactTypes.Inverse;

						// Adding this element
						retVal.Circuit.Elements.Add(inv);
					} else if(IsDelay(type)) {
						var delay = new UDDGDelay(id, x, y);

						delay.DelayTime = ReadDoubleAsSTR(ref dbData, ref idx, 8);
						delay.ResetTime = ReadDoubleAsSTR(ref dbData, ref idx, 8);
						delay.Input = (eContactTypes)ReadBYTE(ref dbData, ref idx);
						delay.Output = (eContactTypes)ReadBYTE(ref dbData, ref idx);

						// Adding this element
						retVal.Circuit.Elements.Add(delay);
					} else if(IsRelay(type)) {
						var relay = new UDDGRelay(id, x, y);

						relay.L1 = ReadDoubleAsSTR(ref dbData, ref idx, 8);
						relay.L0 = ReadDoubleAsSTR(ref dbData, ref idx, 8);
						relay.Trec = ReadDoubleAsSTR(ref dbData, ref idx, 8);
						relay.Tres = ReadDoubleAsSTR(ref dbData, ref idx, 8);
						relay.Type = (eUDDGRelays)ReadBYTE(ref dbData, ref idx);

						// Adding this element
						retVal.Circuit.Elements.Add(relay);
					} else if(IsTrigger(type) || IsOldTrigger(type)) {
						var trig = new UDDGTrigger(id, x, y);

						// Obsolete triggers store single-byte C/R/S values that are raised by 2 to
						// make the new flags word, each with a count of 1.
						if(IsOldTrigger(type)) {
							// Some gimmicks for OLD triggers
							trig.D.AddInput((eContactTypes)ReadBYTE(ref dbData, ref idx));

							// Reading the elements by hand
							var val = (ushort)(ReadBYTE(ref dbData, ref idx) + 2);
							trig.C.LegacyInit(val, 1);

							val = (ushort)(ReadBYTE(ref dbData, ref idx) + 2);
							trig.R.LegacyInit(val, 1);

							val = (ushort)(ReadBYTE(ref dbData, ref idx) + 2);
							trig.S.LegacyInit(val, 1);

							// A nonzero obsolete out byte maps to flag value 2.
							trig.OutFlags = (byte)(ReadBYTE(ref dbData, ref idx) != 0 ? 2 : 0);
							trig.Type = (eTriggerTypes)ReadBYTE(ref dbData, ref idx);
						} else {
							// Reading the elements by hand
							var dflags = ReadBYTE(ref dbData, ref idx);

							// Reading the groups
							ReadTriggerInputGroup(trig.C, ref dbData, ref idx);
							// Groups are read in the order C, S, R; the writer uses the same
							// order.
							ReadTriggerInputGroup(trig.S, ref dbData, ref idx);
							ReadTriggerInputGroup(trig.R, ref dbData, ref idx);

							trig.OutFlags = ReadBYTE(ref dbData, ref idx);
							trig.Type = (eTriggerTypes)ReadBYTE(ref dbData, ref idx);

							// Adding inputs
							var type_str = trig.Type.ToString();
							// The stored D flags byte is always consumed, but it only becomes an
							// input when the trigger type name contains 'D'.
							if(type_str.Contains('D')) { trig.D.AddInput((eContactTypes)dflags); }
						}

						// Adding this element
						retVal.Circuit.Elements.Add(trig);
					} else if(IsOut(type)) {
						var outSig = new UDDGOutSignal(id, x, y);

						// Adding this element
						retVal.Circuit.Elements.Add(outSig);
					} else {
						throw new Exception(
							string.Format("Unknown legacy type of element '{0}'", type)
						);
					}
				} else {
					// For non-operators the oper word holds the input signal ID.
					var sigId = (uint)oper;

					// Input signal
					var inSig = new UDDGInSignal(sigId, id, x, y);

					// Adding this element
					retVal.Circuit.Elements.Add(inSig);
				}
			}

			// Link count
			var linkCount = ReadWORD(ref dbData, ref idx);

			// Initing the list of links
			retVal.Circuit.Links = new List<UDDGLink>(linkCount);

			// Checking and loading links
			for(var i = 0; i < linkCount; i++) {
				var link = new UDDGLink();

				// Read begin ID
				var val = ReadWORD(ref dbData, ref idx);
				// 0xFFFF marks a link end with no element and is mapped to ID 0; the writer maps
				// ID 0 back to 0xFFFF.
				if(val != 0xFFFF) {
					link.BeginID = val;
				} else {
					link.BeginID = 0;
				}

				// The port byte is read even for an unconnected end, where the writer stores 0xFF.
				link.BeginPortNum = ReadBYTE(ref dbData, ref idx);

				// Read end ID
				val = ReadWORD(ref dbData, ref idx);
				if(val != 0xFFFF) {
					link.EndID = val;
				} else {
					link.EndID = 0;
				}

				link.EndPortNum = ReadBYTE(ref dbData, ref idx);

				var pointsNum = ReadBYTE(ref dbData, ref idx);

				// Initing the list of points
				link.Points = new List<UDDGLinkPoint>(pointsNum);

				// Processing points
				for(var j = 0; j < pointsNum; j++) {
					var point = new UDDGLinkPoint();

					point.X = ReadWORD(ref dbData, ref idx);
					point.Y = ReadWORD(ref dbData, ref idx);

					link.Points.Add(point);
				}

				retVal.Circuit.Links.Add(link);
			}

			// A circuit made only of empty content is dropped, so callers see null, the same as
			// when the element count is 0.
			if(retVal.IsCircuitEmpty) {
				retVal.Circuit = null;
			}

			return retVal;
		}

		/// <summary>
		/// Converts a scheme into the SYRAFEN binary format
		/// </summary>
		/// <param name="schema">The scheme to convert</param>
		/// <returns>A UDDG representation of a scheme in SYRAFEN binary format</returns>
		public static byte[] SoftSchemeToSyrafenDB(UDDGSchema schema)
		{
			byte[] retVal;

			using(var fs = new MemoryStream())
			using(var writer = new BinaryWriter(fs)) {
				// Elements count
				WriteWORD(writer, schema.ElementCount);

				// Name
				WriteBYTE(writer, schema.Name.Length);
				// The name is written at its full length, which the length byte stores modulo 256;
				// the reader only loads names up to the text limit.
				WriteSTR(writer, schema.Name);

				// incInFltProf
				WriteBYTE(writer, schema.IncInFltProf);

				// Elements
				for(var i = 0; i < schema.ElementCount; i++) {
					// Throws if ElementCount is positive while Circuit is null.
					var elm = schema.Circuit.Elements[i];

					// Base element info
					var oper = 0u;
					if(elm.IsOperator) {
						// Out signals are matched by no branch below, so only the header is
						// written for them; an inverter (a NOT gate) gets its count byte alone.
						oper = (uint)((UDDGOperator)elm).LegacyOperator;
					} else {
						oper = ((UDDGInSignal)elm).SignalId;
					}
					WriteWORD(writer, oper);
					WriteBYTE(writer, elm.IsOperator);
					WriteWORD(writer, elm.ID);
					WriteWORD(writer, elm.Y);
					WriteWORD(writer, elm.X);

					// Specific data per element type
					if(elm is UDDGLogicGate) {
						var gate = (UDDGLogicGate)elm;

						// Inputs' count
						WriteBYTE(writer, gate.InputCount);
						// Inputs' flags (none for an inverter, as the reader expects)
						if(gate.Type != eUDDGGates.NOT) { WriteWORD(writer, gate.PortFlags); }
					} else if(elm is UDDGDelay) {
						var dly = (UDDGDelay)elm;

						WriteDoubleAsSTR(writer, dly.DelayTime, 8);
						WriteDoubleAsSTR(writer, dly.ResetTime, 8);

						WriteBYTE(writer, (byte)dly.Input);
						WriteBYTE(writer, (byte)dly.Output);
					} else if(elm is UDDGRelay) {
						var relay = (UDDGRelay)elm;

						WriteDoubleAsSTR(writer, relay.L1, 8);
						WriteDoubleAsSTR(writer, relay.L0, 8);
						WriteDoubleAsSTR(writer, relay.Trec, 8);
						WriteDoubleAsSTR(writer, relay.Tres, 8);

						WriteBYTE(writer, (byte)relay.Type);
					} else if(elm is UDDGTrigger) {
						var trig = (UDDGTrigger)elm;

						// D input
						WriteBYTE(writer, (byte)trig.D.Flags);

						// C input
						WriteWORD(writer, trig.C.Flags);
						WriteBYTE(writer, trig.C.Count);

						// S input
						WriteWORD(writer, trig.S.Flags);
						WriteBYTE(writer, trig.S.Count);

						// R input
						WriteWORD(writer, trig.R.Flags);
						WriteBYTE(writer, trig.R.Count);

						// Inverted outputs
						WriteBYTE(writer, trig.OutFlags);

						// Type
						WriteBYTE(writer, (byte)trig.Type);
					}
				}

				// Links' count
				WriteWORD(writer, schema.LinkCount);

				// Output links and their coordinates
				for(var i = 0; i < schema.LinkCount; i++) {
					var conn = schema.Circuit.Links[i];

					// Origin
					if(conn.BeginID != 0) {
						// An ID of 0 cannot be stored as-is; it is reserved as the marker for an
						// unconnected end.
						WriteWORD(writer, conn.BeginID);
						WriteBYTE(writer, (byte)conn.BeginPortNum);
					} else {
						WriteWORD(writer, 0xFFFF);
						WriteBYTE(writer, 0xFF);
					}

					// Destination
					if(conn.EndID != 0) {
						WriteWORD(writer, conn.EndID);
						WriteBYTE(writer, (byte)conn.EndPortNum);
					} else {
						WriteWORD(writer, 0xFFFF);
						WriteBYTE(writer, 0xFF);
					}

					// Points' count and coordinates
					WriteBYTE(writer, conn.PointsNum);
					// PointsNum is written as a byte, so more than 255 points would not read back
					// correctly.
					for(var j = 0; j < conn.PointsNum; j++) {
						WriteWORD(writer, conn.Points[j].X);
						WriteWORD(writer, conn.Points[j].Y);
					}
				}

				retVal = fs.ToArray();
			}

			return retVal;
		}
		#endregion
	}
}

/*
 * Keeps eight point arrays, one for each SCADA pointset, for one protocol, and turns them into a
 * byte stream and back. Serialize goes through the pointsets in enum order from BinInput up to
 * Last. For each one it writes a 0xFFFFFFFF marker, the array length and a packed 32-bit header,
 * then the points in whichever layout (dense or index-prefixed) costs fewer bytes. Deserialize
 * reads blocks in stream order, looks at each block's first dword to pick the new or legacy
 * reader, and stops when the stream runs out. Static tables give each protocol's pointsets a point
 * struct type, and each struct type a marshaled size that feeds the cost choice.
 */
#define TRACE
using System;
using System.Security.AccessControl;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CYDENOR.Common;
using System.Runtime.InteropServices;
using MellaVan.Data;

namespace OBDETO.CM15.Settings.TCI
{
        // PntDescriptors to send to CM
    internal class CStngsTCIMap
    {
            // Keep these arrays private because CStngsTCIMap::RemoveAll clears all points inside
        private readonly tagArrPnts _arr0 = new tagArrPnts();
        private readonly tagArrPnts _arr1 = new tagArrPnts();
        private readonly tagArrPnts _arr2 = new tagArrPnts();
        private readonly tagArrPnts _arr3 = new tagArrPnts();
        private readonly tagArrPnts _arr4 = new tagArrPnts();
        private readonly tagArrPnts _arr5 = new tagArrPnts();
        private readonly tagArrPnts _arr6 = new tagArrPnts();
        private readonly tagArrPnts _arr7 = new tagArrPnts();

        /// <summary>
        /// The protocol is fixed for the object's lifetime and selects which row of
        /// Protocol_x_PointStructType the instance GetPointStructType overload uses.
        /// </summary>
        public CStngsTCIMap(eCM15ScadaProtocol protocol) 
        {
            Protocol = protocol;
        }

        /// <summary>
        /// The finalizer empties all eight arrays through RemoveAll, so any tagArrPnts handed out
        /// by GetArrPnts is cleared when this map is finalized.
        /// </summary>
        ~CStngsTCIMap()
        {
            RemoveAll();
        }

        public eCM15ScadaProtocol Protocol { get; private set; }

        /// <summary>
        /// Packs the block header into one uint: bits 0-15 hold the record count, bits 16-19 the
        /// pointset, bits 20-21 the point struct type and bit 22 the serialization type.
        /// </summary>
        struct tagHdr  // пришлось развернуть в структуру, т.к. ошибка компилятора - меняет размер структуры в памяти + еще выравнивание байт
        {
            const int sz0 = 16;
            const int loc0 = 0;
            const int mask0 = ((1 << sz0) - 1) << loc0; // 0xffff - size

            const int sz1 = 4;
            const int loc1 = 16;
            const int mask1 = ((1 << sz1) - 1) << loc1; // 0xf0000 - pointset

            const int sz2 = 2;
            const int loc2 = 20;
            const int mask2 = ((1 << sz2) - 1) << loc2; // 0x300000 - pntstructtype

            const int sz3 = 1;
            const int loc3 = 22;
            const int mask3 = ((1 << sz3) - 1) << loc3; // 0x400000 - SerializationType

            public tagHdr(UInt32 w)
            {
                raw = w;
            }

            public uint raw;

            uint GetVal(int mask, int loc)
            {
                return (raw & (uint)mask) >> loc;
            }

            /// <summary>
            /// The value is shifted and then masked, so bits wider than the field are dropped
            /// instead of spilling into neighbours; for example, a pointset of 17 stored in the
            /// 4-bit field reads back as 1.
            /// </summary>
            void SetVal(uint value, int mask, int loc)
            {
                raw = (raw & ~((uint)mask)) | ((value << loc) & ((uint)mask));
            }

            public UInt16 Size { get { return (UInt16)GetVal(mask0, loc0); } set { SetVal(value, mask0, loc0); } }
            public eCM15ScadaPointSet Pointset { get { return (eCM15ScadaPointSet)GetVal(mask1, loc1); } set { SetVal(Convert.ToUInt32(value), mask1, loc1); } }
            public ePntStructType PntStructType { get { return (ePntStructType)GetVal(mask2, loc2); } set { SetVal(Convert.ToUInt32(value), mask2, loc2); } }
            public tciMapSerializationTypes SerializationType { get { return (tciMapSerializationTypes)GetVal(mask3, loc3); } set { SetVal(Convert.ToUInt32(value), mask3, loc3); } }
        }

        /// <summary>
        /// Unmanaged struct sizes for each struct type; SerializePointset uses them only to
        /// estimate the byte cost of the dense and index-prefixed layouts.
        /// </summary>
        static Dictionary<ePntStructType, int> PointStructSize = new Dictionary<ePntStructType, int>
        {
            { ePntStructType.Single, Marshal.SizeOf(typeof(tagPnt)) },
            { ePntStructType.Param, Marshal.SizeOf(typeof(tagPntParam)) },
            { ePntStructType.Param2, Marshal.SizeOf(typeof(tagPntParam2)) },
            { ePntStructType.Param3, Marshal.SizeOf(typeof(tagPntParam3)) }
        };

        /// <summary>
        /// A pointset missing from a protocol's row is unsupported for that protocol;
        /// GetPointStructType throws for it.
        /// </summary>
        static Dictionary<eCM15ScadaProtocol, Dictionary<eCM15ScadaPointSet, ePntStructType>> Protocol_x_PointStructType = new Dictionary<eCM15ScadaProtocol, Dictionary<eCM15ScadaPointSet, ePntStructType>>
        {   // List defined protocols, with their pointsets structs types
            { eCM15ScadaProtocol.DNP3, new Dictionary<eCM15ScadaPointSet, ePntStructType> {
                { eCM15ScadaPointSet.BinInput, ePntStructType.Single },
                { eCM15ScadaPointSet.BinOutput, ePntStructType.Single },
                { eCM15ScadaPointSet.BinCounter, ePntStructType.Param },
                { eCM15ScadaPointSet.AnalogInput, ePntStructType.Param },
                { eCM15ScadaPointSet.String, ePntStructType.Single }
            } },
            { eCM15ScadaProtocol.Modbus, new Dictionary<eCM15ScadaPointSet, ePntStructType> {
                { eCM15ScadaPointSet.BinInput, ePntStructType.Single },
                { eCM15ScadaPointSet.BinOutput, ePntStructType.Single },
                { eCM15ScadaPointSet.AnalogInput, ePntStructType.Single },
                { eCM15ScadaPointSet.HoldingReg, ePntStructType.Single },
            } },
            { eCM15ScadaProtocol.IEC104, new Dictionary<eCM15ScadaPointSet, ePntStructType> {
                { eCM15ScadaPointSet.BinInput, ePntStructType.Single },
                { eCM15ScadaPointSet.BinOutput, ePntStructType.Single },
                { eCM15ScadaPointSet.BinCounter, ePntStructType.Param2 },
                { eCM15ScadaPointSet.AnalogInput, ePntStructType.Param3 },
                { eCM15ScadaPointSet.String, ePntStructType.Single },
                { eCM15ScadaPointSet.DoubleBinCmd, ePntStructType.Single }
            } },
            { eCM15ScadaProtocol.IEC101, new Dictionary<eCM15ScadaPointSet, ePntStructType> {
                { eCM15ScadaPointSet.BinInput, ePntStructType.Single },
                { eCM15ScadaPointSet.String, ePntStructType.Param }, 
                { eCM15ScadaPointSet.BinOutput, ePntStructType.Single },
                { eCM15ScadaPointSet.AnalogInput, ePntStructType.Param },
                { eCM15ScadaPointSet.BinCounter, ePntStructType.Param },
                { eCM15ScadaPointSet.HoldingReg, ePntStructType.Single },
                { eCM15ScadaPointSet.DoubleBinCmd, ePntStructType.Single },
                { eCM15ScadaPointSet.iec101SetPntCmd, ePntStructType.Single }
            } }
        };

        internal static eCM15ScadaPointSet[] GetSupportedPointsets(eCM15ScadaProtocol protocol)
        {
            // A protocol that is not a key in the table makes the dictionary indexer throw rather
            // than return an empty array.
            return Protocol_x_PointStructType[protocol].Keys.ToArray();
        }

        public static ePntStructType GetPointStructType(eCM15ScadaProtocol protocol, eCM15ScadaPointSet pointset)
        {
            var ret = Protocol_x_PointStructType[protocol];
            // The Last default is overwritten by TryGetValue either way; the method only returns
            // when the pointset is found, and otherwise throws.
            var retVal = ePntStructType.Last;
            if (ret.TryGetValue(pointset, out retVal))
                return retVal;

            throw new Exception(Helper.Fill("Unsupported pointset {0}.{1}", protocol, pointset));
        }

        public ePntStructType GetPointStructType(eCM15ScadaPointSet pointset)
        {
            return GetPointStructType(Protocol, pointset);
        }

        /// <summary>
        /// The pointset-to-array mapping is fixed and independent of the protocol; any value
        /// outside the eight cases, Last included, gives null.
        /// </summary>
        public tagArrPnts GetArrPnts(eCM15ScadaPointSet pointset)
        {
            switch (pointset)
            {
                case eCM15ScadaPointSet.BinInput: return _arr0;
                case eCM15ScadaPointSet.BinOutput: return _arr1;
                case eCM15ScadaPointSet.BinCounter: return _arr2;
                case eCM15ScadaPointSet.AnalogInput: return _arr3;
                case eCM15ScadaPointSet.HoldingReg: return _arr4;
                case eCM15ScadaPointSet.String: return _arr5;
                case eCM15ScadaPointSet.DoubleBinCmd: return _arr6;
                case eCM15ScadaPointSet.iec101SetPntCmd: return _arr7;
                default: return null;
            }
        }

        /// <summary>
        /// The Conditional attribute removes calls to this method unless DEBUG is defined; the
        /// TRACE define at the top does not enable it.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private void AddMsg(StringBuilder sb, object data, string message)
        {
            if (sb != null)
            {
                var msg = message + "\t" + Convert.ToString(data);
                sb.AppendLine(msg);
            }
        }

        [System.Diagnostics.Conditional("DEBUG")]
        private void SaveReport(StringBuilder sb, int pointset, bool isDeserialization)
        {
            if (sb != null)
            {
                // Reports go to a temp folder named by protocol and direction, with one text file
                // per pointset number, and each write overwrites the previous file.
                var dir = Helper.Fill(@"c:\Temp\{0}_{1}", Protocol, isDeserialization ? "deser" : "ser");
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                var fname = Path.Combine(dir, Helper.Fill("{0}.txt", pointset));
                File.WriteAllText(fname, sb.ToString());
            }
        }

        private void SerializePointset(BinaryWriter writer, eCM15ScadaPointSet pointset, int commsObjVer, PointFilterDelegate filter = null)
        {
            var pnts = GetArrPnts(pointset);
            // An empty array gets Param3 without a table lookup, so pointsets the protocol does
            // not list can still be written as empty blocks; a non-empty unlisted one throws here.
            var pntStructType = pnts.Count > 0 ? GetPointStructType(pointset) : ePntStructType.Param3;

            // The marker sits where the legacy format kept its pointset and count words, which
            // lets DeserializePointset tell the formats apart.
            writer.Write(uint.MaxValue); // fake u32 header is a new header signature
            // This is the full array length, including null and filtered slots; the reader resizes
            // the array to it and checks each index against it.
            writer.Write((UInt16)pnts.Count);

            // count of really filtered records:
            int nItems = pnts.Count;
            int usedItems = 0;
            // The first pass only counts the points that are non-null and pass the filter; the
            // filter is called again with the same arguments during writing.
            for (int i = 0; i < nItems; ++i)
            {
                var p = pnts[i];
                if (p != null)
                {
                    if (filter == null || filter(i, p))
                        usedItems++;
                }
            }

            // new header:
            var hdr = new tagHdr();
            hdr.Size = (UInt16)usedItems;
            hdr.Pointset = pointset;
            hdr.PntStructType = pntStructType;

            // Example with an 8-byte struct and 10 slots: dense costs 80 bytes. With 3 points
            // kept, index-prefixed costs (8+2)*3=30 and Dynamic wins; with 9 kept it costs 90 and
            // Hub wins. Equal costs choose Dynamic.
            int binSize = PointStructSize[hdr.PntStructType];
            int sparseDataSize = binSize + sizeof(UInt16);
            int bin = binSize * nItems; // binary serialization cost
            int sparse = sparseDataSize * usedItems; // sparse serialization cost
            hdr.SerializationType = (bin < sparse)
                ? tciMapSerializationTypes.Hub
                : tciMapSerializationTypes.Dynamic;

            // Hub writes every slot, so its header count becomes the full length instead of the
            // kept count. The UInt16 casts keep only the low 16 bits of either count.
            if (hdr.SerializationType == tciMapSerializationTypes.Hub)
                hdr.Size = (UInt16)nItems;
            writer.Write(hdr.raw);

            // Dynamic writes each kept point behind its UInt16 slot index; null and filtered slots
            // are left out entirely.
            if (hdr.SerializationType == tciMapSerializationTypes.Dynamic)
            {
                for (int i = 0; i < nItems; ++i)
                {
                    var p = pnts[i];
                    if (p != null)
                    {
                        if (filter == null || filter(i, p))
                        {
                            writer.Write((UInt16)i);
                            p.Serialize(writer, commsObjVer, null);
                        }
                    }
                }
            }
            else
            {
                // In Hub layout every slot takes one record in index order, so null or filtered
                // slots are filled with a freshly created default point of the same struct type
                // and pointset.
                var d = CStngsTCIPnt.Create(pntStructType, pointset);
                for (int i = 0; i < nItems; ++i)
                {
                    var p = pnts[i];
                    if (p != null)
                    {
                        if (filter == null || filter(i, p))
                        {
                            p.Serialize(writer, commsObjVer, null);
                            continue;
                        }
                    }
                    d.Serialize(writer, commsObjVer, null);
                }
            }
        }

        /// <summary>
        /// The legacy layout is a UInt16 pointset, a UInt16 count and then every point, with no
        /// filtering and no sparse option; a null slot aborts the whole serialization.
        /// </summary>
        private void SerializePointsetOld(BinaryWriter writer, eCM15ScadaPointSet pointset, int commsObjVer, PointFilterDelegate filter = null, StringBuilder rep = null)
        {
            var pnts = GetArrPnts(pointset);

            writer.Write((UInt16)pointset);
            writer.Write((UInt16)pnts.Count);
            AddMsg(rep, (UInt16)pointset, "pointset:");
            AddMsg(rep, (UInt16)pnts.Count, "count:");

            for (int i = 0; i < pnts.Count; ++i)
            {
                var p = pnts[i];
                if (p == null)
                {
                    throw new Exception(Helper.Fill("Error CStngsTCIMap::SerializeDs, NULL-point at {0}.{1}", pointset, i));
                }

                p.Serialize(writer, commsObjVer, rep);
            }
        }

        public byte[] Serialize(int commsObjVer, PointFilterDelegate filter = null)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(ms))
            {
                // Every pointset up to Last is written, including ones the protocol does not list,
                // so the stream always holds one block per enum value in enum order.
                for (var i = eCM15ScadaPointSet.BinInput; i < eCM15ScadaPointSet.Last; ++i)
                {
                    SerializePointset(writer, i, commsObjVer, filter);
                }

                return ms.ToArray();
            }
        }

        public byte[] SerializeOld(int commsObjVer, PointFilterDelegate filter = null)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(ms))
            {
                for (var i = eCM15ScadaPointSet.BinInput; i < eCM15ScadaPointSet.Last; ++i)
                {
                    StringBuilder rep = null;
                    SerializePointsetOld(writer, i, commsObjVer, filter, rep);
                }

                return ms.ToArray();
            }
        }


        /// <summary>
        /// Reads the legacy block. The array is resized to the stored count and every slot is
        /// overwritten, so a null deserialized point aborts the read.
        /// </summary>
        private eCM15ScadaPointSet DeserializePointsetOld(BinaryReader reader, StringBuilder rep = null)
        {
            var pset = reader.ReadUInt16();
            var n = reader.ReadUInt16();
            var pointset = (eCM15ScadaPointSet)pset;
            AddMsg(rep, pset, "pointset:");
            AddMsg(rep, n, "count:");

            if (pointset >= eCM15ScadaPointSet.Last)
            {
                throw new Exception(Helper.Fill("Unknown pointset: {0}", pointset));
            }

            var pnts = GetArrPnts(pointset);
            pnts.Resize(n);

            for (int i = 0; i < n; ++i)
            {
                var p = CStngsTCIPnt.Deserialize(reader, rep);
                if (p == null)
                {
                    throw new Exception(Helper.Fill("Null-point deserialized, pointset: {0}, point index: {1}", pointset, i));
                }

                pnts[i] = p;
            }
            return pointset;
        }

        private eCM15ScadaPointSet DeserializePointsetNew(BinaryReader reader, StringBuilder rep = null)
        {
            // The marker, count and header are all read before the marker is checked, so a bad
            // marker throws after ten bytes have been consumed.
            var val = reader.ReadUInt32();
            UInt16 count = reader.ReadUInt16();
            var hdr = new tagHdr(reader.ReadUInt32());

            if (val != uint.MaxValue)
                throw new Exception("Old header detected, new version of pointset should contain 0xFFFFFFFF on old u32 header place");

            if (hdr.Pointset >= eCM15ScadaPointSet.Last)
            {
                throw new Exception(Helper.Fill("Unknown pointset: {0}", hdr.Pointset));
            }

            var pnts = GetArrPnts(hdr.Pointset);
            // The incoming length may grow the target array but not shrink it, so an array already
            // filled with more points than the stream holds is rejected.
            if (count < pnts.Count)
                throw new Exception(Helper.Fill("Incorrect point count: {0}, but received: {1}", pnts.Count, count));
            pnts.Resize(count);

            // Loops over the header count: in Dynamic this is the number of index-prefixed
            // records, in Hub it is the full array length.
            for (ushort i = 0; i < hdr.Size; ++i)
            {
                UInt16 idx = 0;
                if (hdr.SerializationType == tciMapSerializationTypes.Dynamic)
                {
                    idx = reader.ReadUInt16();
                }
                else
                {
                    idx = i;
                }

                // Indexes come from the stream in Dynamic layout, so each one is checked against
                // the array length before it is used.
                if (idx >= count)
                    throw new Exception(Helper.Fill("Dynamic deserialization, i: {0}, idx: {1}, count: {2}", i, idx, count));

                var p = CStngsTCIPnt.Deserialize(reader, rep);
                if (p == null)
                {
                    throw new Exception(Helper.Fill("NULL-point {0}.{1}", hdr.Pointset, idx));
                }

                pnts[idx] = p;
            }

            // Slots the writer dropped stay null after the read loop; in Dynamic layout they are
            // refilled with default points of the header's struct type, so no slot is left null.
            if (hdr.SerializationType == tciMapSerializationTypes.Dynamic)
            {
                for (int i = 0; i < count; ++i)
                {
                    var p = pnts[i];
                    if (p == null)
                    {
                        pnts[i] = CStngsTCIPnt.Create(hdr.PntStructType, hdr.Pointset);
                    }
                }
            }

            return hdr.Pointset;
        }

        private eCM15ScadaPointSet DeserializePointset(BinaryReader reader, StringBuilder rep = null)
        {
            // Peeks the first dword and rewinds, because both readers expect to start at the
            // beginning of the block. A legacy block matches the marker only if both its pointset
            // and count words are 0xFFFF.
            var pos = reader.BaseStream.Position;
            var firstDword = reader.ReadUInt32();
            reader.BaseStream.Position = pos;
            if (firstDword == uint.MaxValue)
                return DeserializePointsetNew(reader, rep);
            else
                return DeserializePointsetOld(reader, rep);
        }

        public void Deserialize(byte[] bytes)
        {
            using (MemoryStream ms = new MemoryStream(bytes))
            using (BinaryReader reader = new BinaryReader(ms))
            {
                // The loop variable only caps the number of blocks at the pointset count; which
                // array gets filled comes from each block's own pointset field.
                for (var j = eCM15ScadaPointSet.BinInput; j < eCM15ScadaPointSet.Last; ++j)
                {
                    StringBuilder rep = null;
                    var i = DeserializePointset(reader, rep);
                    // for backward compatability of CSettingsTCICMServer.bin
                    if (reader.PeekChar() < 0)
                        break;
                }
            }
        }

        /// <summary>
        /// Clears the arrays in place rather than replacing them, so references returned earlier by
        /// GetArrPnts see the cleared state.
        /// </summary>
        public void RemoveAll()
        {
            _arr0.Clear();
            _arr1.Clear();
            _arr2.Clear();
            _arr3.Clear();
            _arr4.Clear();
            _arr5.Clear();
            _arr6.Clear();
            _arr7.Clear();
        }

        public bool IsEmpty()
        {
            // The variable holds whether any array has points, so the method returns true only
            // when all eight arrays are empty.
            bool e = _arr0.Count > 0 ||
                _arr1.Count > 0 ||
                _arr2.Count > 0 ||
                _arr3.Count > 0 ||
                _arr4.Count > 0 ||
                _arr5.Count > 0 ||
                _arr6.Count > 0 ||
                _arr7.Count > 0;

            return !e;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace OBDETO.CM15.Structs.Settings.UDDG
{
    /// <summary>
    /// Output pin of an element: the element id and the output number (0 direct, 1 inverse).
    /// </summary>
    [Serializable]
    public struct ElemPin
    {
        [XmlAttribute]
        public byte ElemId { get; set; }
        [XmlAttribute]
        public byte OutputNo { get; set; }
    }

    /// <summary>
    /// One input of an element: a constant, an incoming signal, another element's output, a setting
    /// or the end mark. Word holds constants, signal indexes and 16-bit settings, Dword times in
    /// milliseconds, Float float settings.
    /// </summary>
    [Serializable]
    public class ElemInputLink
    {
        [XmlAttribute]
        public eLinkType Type { get; set; }
        [XmlAttribute]
        public ushort Word { get; set; }
        [XmlAttribute]
        public uint Dword { get; set; }
        [XmlAttribute]
        public float Float { get; set; }
        public ElemPin Pin { get; set; }

        public static ElemInputLink LinkIntConst(ushort value)
        {
            return new ElemInputLink { Type = eLinkType.IntConst, Word = value };
        }

        /// <summary>
        /// A time in seconds, kept as whole milliseconds.
        /// </summary>
        public static ElemInputLink LinkTimeAsU32(double seconds)
        {
            return new ElemInputLink { Type = eLinkType.IntSetting, Dword = (uint)Math.Round(seconds * 1000) };
        }

        public double SecondsFromU32()
        {
            return Dword / 1000.0;
        }

        public static ElemInputLink LinkFloatSetting(float value)
        {
            return new ElemInputLink { Type = eLinkType.FloatSetting, Float = value };
        }

        public static ElemInputLink LinkU16Setting(ushort value)
        {
            return new ElemInputLink { Type = eLinkType.WordSetting, Word = value };
        }

        /// <summary>
        /// An incoming signal by its data set: a float (measured) signal when its value type is
        /// f32, an integer signal otherwise.
        /// </summary>
        public static ElemInputLink LinkIncomingSignal(int ds, int? vt, eCM15RecloserType rcType)
        {
            return new ElemInputLink
            {
                Type = vt == (int)eVT.f32 ? eLinkType.FloatIncomingSignalIndex : eLinkType.IntIncomingSignalIndex,
                Word = (ushort)ds,
            };
        }

        /// <summary>
        /// An incoming signal of the old signal table: the signals up to UDDG_LastFloat are
        /// measured (float) values.
        /// </summary>
        internal static ElemInputLink LinkIncomingSignal(eIncomingSignal id)
        {
            return new ElemInputLink
            {
                Type = id <= eIncomingSignal.UDDG_LastFloat ? eLinkType.FloatIncomingSignalIndex : eLinkType.IntIncomingSignalIndex,
                Word = (ushort)id,
            };
        }

        public static ElemInputLink LinkElementOutput(byte elemId, byte outputNo)
        {
            return new ElemInputLink { Type = eLinkType.ElementPin, Pin = new ElemPin { ElemId = elemId, OutputNo = outputNo } };
        }

        public static ElemInputLink CreateEndmark()
        {
            return new ElemInputLink { Type = eLinkType.Endmark };
        }

        internal void Write(BinaryWriter w)
        {
            w.Write((byte)Type);
            switch (Type)
            {
                case eLinkType.IntConst:
                case eLinkType.IntIncomingSignalIndex:
                case eLinkType.FloatIncomingSignalIndex:
                case eLinkType.WordSetting:
                    w.Write(Word);
                    break;
                case eLinkType.ElementPin:
                    w.Write(Pin.ElemId);
                    w.Write(Pin.OutputNo);
                    break;
                case eLinkType.IntSetting:
                    w.Write(Dword);
                    break;
                case eLinkType.FloatSetting:
                    w.Write(Float);
                    break;
                case eLinkType.Endmark:
                    break;
                default:
                    throw new Exception(string.Format("Unknown UDDG link type {0}", Type));
            }
        }

        internal static ElemInputLink Read(BinaryReader r)
        {
            var link = new ElemInputLink { Type = (eLinkType)r.ReadByte() };
            switch (link.Type)
            {
                case eLinkType.IntConst:
                case eLinkType.IntIncomingSignalIndex:
                case eLinkType.FloatIncomingSignalIndex:
                case eLinkType.WordSetting:
                    link.Word = r.ReadUInt16();
                    break;
                case eLinkType.ElementPin:
                    link.Pin = new ElemPin { ElemId = r.ReadByte(), OutputNo = r.ReadByte() };
                    break;
                case eLinkType.IntSetting:
                    link.Dword = r.ReadUInt32();
                    break;
                case eLinkType.FloatSetting:
                    link.Float = r.ReadSingle();
                    break;
                case eLinkType.Endmark:
                    break;
                default:
                    throw new Exception(string.Format("Unknown UDDG link type {0}", link.Type));
            }
            return link;
        }

        public override string ToString()
        {
            switch (Type)
            {
                case eLinkType.ElementPin: return string.Format("{0}({1}.{2})", Type, Pin.ElemId, Pin.OutputNo);
                case eLinkType.IntSetting: return string.Format("{0}({1})", Type, Dword);
                case eLinkType.FloatSetting: return string.Format("{0}({1})", Type, Float);
                default: return string.Format("{0}({1})", Type, Word);
            }
        }
    }

    /// <summary>
    /// An element section: the element id, its type and its inputs in port order (the
    /// parameters of delays and relays follow the signal inputs).
    /// </summary>
    [Serializable]
    public class ElemSection
    {
        [XmlAttribute]
        public byte Id { get; set; }
        [XmlAttribute]
        public eElemType Type { get; set; }
        public ElemInputLink[] InputLinks { get; set; }

        public ElemSection()
        {
            InputLinks = new ElemInputLink[0];
        }

        /// <summary>
        /// A link to output outputNo of this element (0 direct, 1 inverse).
        /// </summary>
        public ElemInputLink CreateOutputLink(byte outputNo)
        {
            return ElemInputLink.LinkElementOutput(Id, outputNo);
        }
    }

    /// <summary>
    /// The output of a schema: the element output that drives it.
    /// </summary>
    [Serializable]
    public class SchemaOutput
    {
        [XmlAttribute]
        public byte SchemaId { get; set; }
        [XmlAttribute]
        public byte ElemId { get; set; }
        [XmlAttribute]
        public byte ElemOutputNo { get; set; }
    }

    /// <summary>
    /// A schema name (the table-values section).
    /// </summary>
    [Serializable]
    public class SchemaName
    {
        [XmlAttribute]
        public byte SchemaId { get; set; }
        [XmlAttribute]
        public string Name { get; set; }
    }

    /// <summary>
    /// The UDDG (user logic) settings as the controller holds them: the elements of all schemas,
    /// each schema's output and the schema names.
    /// Binary form: the object version (u16), then sections, each a section type byte and its
    /// body: an element (id, type, input links up to the end mark), a schema output (schema id,
    /// element id, output number) or a schema name (schema id, length, ASCII text).
    /// </summary>
    [Serializable, XmlRoot(ROOT_TAG)]
    public class CM15UddgSettings : CM15ResponseBase
    {
        public const string ROOT_TAG = "UDDGSettings";
        /// <summary>
        /// Element ids are bytes; 0xFF is not used as an id.
        /// </summary>
        public const int MAX_ELEMENTS = 255;
        public const int MAX_NAME_LENGTH = 20;

        public List<ElemSection> Elements { get; set; }
        public List<SchemaOutput> SchemaOutputs { get; set; }
        public List<SchemaName> SchemaNames { get; set; }

        public CM15UddgSettings()
        {
            Elements = new List<ElemSection>();
            SchemaOutputs = new List<SchemaOutput>();
            SchemaNames = new List<SchemaName>();
        }

        public CM15UddgSettings(int objVer) : this()
        {
            ObjVersion = objVer;
        }

        [XmlIgnore]
        public bool IsMaxElementsExceeded
        {
            get { return Elements.Count > MAX_ELEMENTS; }
        }

        /// <summary>
        /// Adds an element with the next free id and the given inputs.
        /// </summary>
        public ElemSection AddElement(eElemType type, params ElemInputLink[] inputs)
        {
            var section = new ElemSection
            {
                Id = (byte)Elements.Count,
                Type = type,
                InputLinks = inputs != null ? inputs.ToArray() : new ElemInputLink[0],
            };
            Elements.Add(section);
            return section;
        }

        public ElemSection GetElement(byte id)
        {
            var section = Elements.FirstOrDefault(o => o.Id == id);
            if (section == null)
                throw new Exception(string.Format("UDDG element {0} not found", id));
            return section;
        }

        /// <summary>
        /// Appends inputs to an element, after the ones it has.
        /// </summary>
        public void LinkElementInputs(byte id, params ElemInputLink[] inputs)
        {
            var section = GetElement(id);
            section.InputLinks = section.InputLinks.Concat(inputs).ToArray();
        }

        public void AddOutput(byte schemaId, ElemPin pin)
        {
            SchemaOutputs.Add(new SchemaOutput { SchemaId = schemaId, ElemId = pin.ElemId, ElemOutputNo = pin.OutputNo });
        }

        /// <summary>
        /// Names longer than MAX_NAME_LENGTH are cut.
        /// </summary>
        public void SetSchemaName(int schemaId, string name)
        {
            if (name != null && name.Length > MAX_NAME_LENGTH)
                name = name.Substring(0, MAX_NAME_LENGTH);
            SchemaNames.RemoveAll(o => o.SchemaId == schemaId);
            SchemaNames.Add(new SchemaName { SchemaId = (byte)schemaId, Name = name });
        }

        public string GetSchemaName(byte schemaId)
        {
            var item = SchemaNames.FirstOrDefault(o => o.SchemaId == schemaId);
            return item != null ? item.Name : null;
        }

        public byte[] ToBinary(int objVer)
        {
            using (var ms = new MemoryStream())
            using (var w = new BinaryWriter(ms))
            {
                w.Write((ushort)objVer);
                foreach (var e in Elements)
                {
                    w.Write((byte)eSectionType.Element);
                    w.Write(e.Id);
                    w.Write((byte)e.Type);
                    foreach (var link in e.InputLinks)
                        link.Write(w);
                    ElemInputLink.CreateEndmark().Write(w);
                }
                foreach (var o in SchemaOutputs)
                {
                    w.Write((byte)eSectionType.SchemaOutput);
                    w.Write(o.SchemaId);
                    w.Write(o.ElemId);
                    w.Write(o.ElemOutputNo);
                }
                foreach (var n in SchemaNames)
                {
                    var text = Encoding.ASCII.GetBytes(n.Name ?? "");
                    w.Write((byte)eSectionType.TableValues);
                    w.Write(n.SchemaId);
                    w.Write((byte)text.Length);
                    w.Write(text);
                }
                w.Flush();
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Reads the binary form. Null or empty data gives null.
        /// </summary>
        public static CM15UddgSettings Create(byte[] data, eCM15RecloserType rcType)
        {
            if (data == null || data.Length == 0)
                return null;
            using (var r = new BinaryReader(new MemoryStream(data)))
            {
                var res = new CM15UddgSettings(r.ReadUInt16());
                res.Time = DateTime.Now;
                while (r.BaseStream.Position < r.BaseStream.Length)
                {
                    var sectionType = (eSectionType)r.ReadByte();
                    switch (sectionType)
                    {
                        case eSectionType.Element:
                            {
                                var e = new ElemSection { Id = r.ReadByte(), Type = (eElemType)r.ReadByte() };
                                var links = new List<ElemInputLink>();
                                for (var link = ElemInputLink.Read(r); link.Type != eLinkType.Endmark; link = ElemInputLink.Read(r))
                                    links.Add(link);
                                e.InputLinks = links.ToArray();
                                res.Elements.Add(e);
                                break;
                            }
                        case eSectionType.SchemaOutput:
                            res.SchemaOutputs.Add(new SchemaOutput { SchemaId = r.ReadByte(), ElemId = r.ReadByte(), ElemOutputNo = r.ReadByte() });
                            break;
                        case eSectionType.TableValues:
                            {
                                byte schemaId = r.ReadByte();
                                int len = r.ReadByte();
                                res.SchemaNames.Add(new SchemaName { SchemaId = schemaId, Name = Encoding.ASCII.GetString(r.ReadBytes(len)) });
                                break;
                            }
                        default:
                            throw new Exception(string.Format("Unknown UDDG section type {0}", sectionType));
                    }
                }
                return res;
            }
        }
    }
}

/*
 * Turns a binary schema blob into a list of logic elements and the links between them, and answers
 * lookups over that result. Deserialize clears all state, reads a header with the element count
 * and name, then one record per element whose payload layout depends on its Type code, then the
 * link records with their routing points. FindElement, GetOut and FindLink only read the lists and
 * the output index that Deserialize filled, so they depend on it having run first. Numeric
 * parameters in the blob are 8-byte text fields decoded by ReadFloat.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using System.Diagnostics.CodeAnalysis;

namespace OBDETO.CM15.Settings.UDDG
{
    /// <summary>
    /// Схема ДЗЛ телуса
    /// </summary>
    [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Local")]
    [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Global")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    internal class SyrafenSchema
    {
        #region UDDG_ELEMENT_TYPES

        /// <summary>
        /// Despite the Flags attribute, the members take the plain values 0 to 3, one per 2-bit
        /// field that GetInputType extracts.
        /// </summary>
        [Flags]
        internal enum TriggerInputTypes
        {
            titDirect,  //прямой
            titInverse, //инверсный
            titRising,  //фронт
            titFalling  //спад
        }

        /// <summary>
        /// Deserialize compares the vType byte of a long trigger record with these values to decide
        /// which of NumC, NumS and NumR count towards its ports.
        /// </summary>
        internal enum TriggerTypes
        {
            ttDC,
            ttDCR,
            ttDCS,
            ttDCRC,
            ttRS
        }

        #endregion
        #region Структуры

        internal class POINT
        {
            public ushort X;
            public ushort Y;
        }

        internal class CONNECTOR
        {
            public ushort ElementID;
            public byte PortNum;

            /// <summary>
            /// An ordinary method, not a constructor, so a new CONNECTOR starts with 0 and 0 until
            /// it is called. It sets 0xFFFF and 0xFF, the same pair FindLink returns when no link
            /// matches.
            /// </summary>
            public void UDDG_CONNECTOR()
            {
                ElementID = 0xFFFF;
                PortNum = 0xff;
            }
        }

        internal class LINK
        {
            public readonly CONNECTOR From = new CONNECTOR();
            public readonly CONNECTOR To = new CONNECTOR();
            /// <summary>
            /// Routing points read from the link record. Coordinates that the data runs out before
            /// are stored as 0.
            /// </summary>
            public readonly List<POINT> arPoints = new List<POINT>();
        }

        internal class ANDProp
        {
            public ushort Ports;
            public byte Func;
        }

        internal class DelayProp
        {
            public byte Input;
            public byte Output;
            public float Delay;
            public float Reset;
        }

        internal class ComparatorProp
        {
            public byte Output;
            public float Operand;
        }

        internal class RelayProp
        {
            public byte Direct;
            public float Ip;
            public float Id;
            public float Trec;
            public float Tres;
        }

        internal class TriggerProp
        {
            public byte D;
            public ushort C;
            public byte NumC;
            public ushort S;
            public byte NumS;
            public ushort R;
            public byte NumR;
            public byte Out;
            public byte vType;

            /// <summary>
            /// Each input takes two bits of wStyle, with input Index at bit 2*Index. For example,
            /// wStyle 0x24 with Index 1 shifts right by 2 to give 0x09, and masking with 3 gives 1,
            /// titInverse. Index 2 shifts by 4 to give 0x02, titRising.
            /// </summary>
            public TriggerInputTypes GetInputType(ushort wStyle, byte Index)
            {
                return (TriggerInputTypes) ((wStyle >> (Index << 1)) & 3);
            }
        }

        internal class ELEMENT
        {
            public ushort Type;
            public byte Ent;
            public ushort EditorID;
            public POINT Point;

            public enum Types
            {
                Delay,
                Relay,
                Trigger,
                AND,
                Comparator,
                Setting
            }

            /// <summary>
            /// Left at -1 by Deserialize for elements whose branch does not set it, which includes
            /// short trigger records and non-Ent elements.
            /// </summary>
            public int PortCount;
            public ushort HardIndex;

            /// <summary>
            /// Selects which of the property objects below Deserialize filled. The others stay
            /// null.
            /// </summary>
            public Types DataType;

            public DelayProp Delay;
            public ComparatorProp Comparator;
            public RelayProp Relay;
            public TriggerProp Trigger;
            public ANDProp AND;
        }

        #endregion

        #region UDDG_SCHEMA

        /// <summary>
        /// Serves two purposes in Deserialize: the longest schema name read from the data, and the
        /// lowest Type code treated as a long trigger record.
        /// </summary>
        private const int UDDG_SIGNAL_LIMIT_TEXT = 30;

        public string Name { get; private set; }

        private readonly List<ELEMENT> _elements = new List<ELEMENT>();
        private readonly List<LINK> _links = new List<LINK>();

        /// <summary>
        /// Index in _elements of the Type 28 element. If several elements have that Type, the last
        /// one read wins. Deserialize resets it to -1.
        /// </summary>
        private int _outElementIdx;

        /// <summary>
        /// Reads the data in order with no seeking back, so every record must match the layout for
        /// its Type exactly or all later fields shift. BinaryReader throws EndOfStreamException on
        /// truncated data everywhere except the routing points. Returns false when the element
        /// count is zero, and true once all links are read.
        /// </summary>
        public bool Deserialize(int schemaId, byte[] data)
        {
            _elements.Clear();
            _links.Clear();
            Name = "";

            _outElementIdx = -1;

            using (var ms = new MemoryStream(data))
            {
                using (var reader = new BinaryReader(ms))
                {
                    var wElementsCount = reader.ReadUInt16();
                    var bySchemaNameLength = reader.ReadByte();

                    // A length of 30 or less is read as the name. A longer length gets a generated
                    // name from Helper.Fill with schemaId + 1 for both placeholders, and its bytes
                    // are skipped so reading stays aligned.
                    if (bySchemaNameLength <= UDDG_SIGNAL_LIMIT_TEXT)
                    {
                        Name = reader.ReadBytes(bySchemaNameLength).ToZeroTerminatedString();
                    }
                    else
                    {
                        Name = Helper.Fill("{0}. UD Signal {1}", schemaId + 1, schemaId + 1);
                        reader.BaseStream.Position += bySchemaNameLength;
                    }
                   
                    // One byte after the name is consumed and not used.
                    reader.ReadByte();

                    // The name is already set at this point, while both lists stay empty.
                    if (wElementsCount == 0)
                    {
                        return false;
                    }

                    #region Чтение элементов

                    for (var i = 0; i < wElementsCount; i++)
                    {
                        var element = new ELEMENT();
                        _elements.Add(element);

                        element.Type = reader.ReadUInt16();
                        element.Ent = reader.ReadByte();

                        element.EditorID = reader.ReadUInt16();

                        element.Point = new POINT();
                        // The record stores Y before X.
                        element.Point.Y = reader.ReadUInt16();
                        element.Point.X = reader.ReadUInt16();

                        element.PortCount = -1;
                        element.HardIndex = 0xffff;

                        // Type 28 only marks the output element. With Ent set, it still matches
                        // none of the payload branches below.
                        if (element.Type == 28)
                        {
                            _outElementIdx = i;
                        }

                        // A zero Ent means the record has no payload bytes and the element becomes
                        // a Setting. Other values select a payload by Type.
                        if (element.Ent != 0)
                        {
                            //ИЛИ ПЦПИ
                            if (element.Type == 51)
                            {
                                element.DataType = ELEMENT.Types.AND;
                                element.PortCount = 1;

                                element.AND = new ANDProp();
                                // The byte is read only to keep the stream aligned. Ports is
                                // overwritten with 0x80 on the next line.
                                element.AND.Ports = reader.ReadByte();
                                element.AND.Ports = 0x80;
                                element.AND.Func = 1;
                            }

                            //элемент И
                            else if (element.Type <= 20)
                            {
                                element.DataType = ELEMENT.Types.AND;
                                // Layout: a port count byte, then a 16-bit Ports word. Func then
                                // follows from the Type range: 0-6 gives 0, 7-13 gives 1, and
                                // 14-20 gives 2. Type is unsigned, so the lower bound of 0 always
                                // holds.
                                element.PortCount = reader.ReadByte();

                                element.AND = new ANDProp();
                                element.AND.Ports = reader.ReadUInt16();

                                if (element.Type <= 6 && element.Type >= 0)
                                {
                                    element.AND.Func = 0;
                                }
                                else if (element.Type <= 13 && element.Type >= 7)
                                {
                                    element.AND.Func = 1;
                                }
                                else if (element.Type <= 20 && element.Type >= 14)
                                {
                                    element.AND.Func = 2;
                                }
                            }

                            //Задержка
                            else if (element.Type == 21)
                            {
                                element.DataType = ELEMENT.Types.Delay;
                                element.Delay = new DelayProp();
                                // Two 8-byte text numbers come first, then the input byte and the
                                // output byte, 18 bytes in all.
                                element.Delay.Delay = ReadFloat(reader);
                                element.Delay.Reset = ReadFloat(reader);
                                element.Delay.Input = reader.ReadByte();
                                element.Delay.Output = reader.ReadByte();
                                element.PortCount = 1;
                            }

                            //Сравнение
                            else if (element.Type == 50)
                            {
                                element.DataType = ELEMENT.Types.Comparator;
                                element.Comparator = new ComparatorProp();
                                // One 8-byte text number, then the output byte. Type 50 is tested
                                // before the branch for Type 30 and above, so it never becomes a
                                // trigger. Type 51 is handled by the first branch for the same
                                // reason.
                                element.Comparator.Operand = ReadFloat(reader);
                                element.Comparator.Output = reader.ReadByte();
                                element.PortCount = 1;
                            }

                            //Реле
                            else if (element.Type == 29)
                            {
                                element.DataType = ELEMENT.Types.Relay;
                                element.Relay = new RelayProp();
                                // Four 8-byte text numbers, then the direction byte, 33 bytes in
                                // all.
                                element.Relay.Ip = ReadFloat(reader);
                                element.Relay.Id = ReadFloat(reader);
                                element.Relay.Trec = ReadFloat(reader);
                                element.Relay.Tres = ReadFloat(reader);
                                element.Relay.Direct = reader.ReadByte();
                                element.PortCount = 1;
                            }

                            //тригер
                            //опорный сигнал
                            else if ((element.Type >= UDDG_SIGNAL_LIMIT_TEXT) || ((element.Type >= 23) && (element.Type <= 27)))
                            {
                                element.DataType = ELEMENT.Types.Trigger;
                                element.Trigger = new TriggerProp();

                                if ((element.Type >= 23) && (element.Type <= 27))
                                {
                                    // The short form has six single bytes. R and S are stored with
                                    // 2 added, so a raw R byte of 1 becomes 3. Out becomes 2 for
                                    // any nonzero byte and 0 otherwise. PortCount is not set here
                                    // and stays -1.
                                    element.Trigger.D = reader.ReadByte();
                                    element.Trigger.C = reader.ReadByte();
                                    element.Trigger.NumC = 1;
                                    element.Trigger.R = (ushort) (reader.ReadByte() + 2);
                                    element.Trigger.NumR = 1;
                                    element.Trigger.S = (ushort) (reader.ReadByte() + 2);
                                    element.Trigger.NumS = 1;

                                    element.Trigger.Out = (byte)((reader.ReadByte() != 0) ? 2 : 0);

                                    element.Trigger.vType = reader.ReadByte();
                                }
                                else
                                {
                                    // The long form is 11 bytes: D, then C, S and R as 16-bit
                                    // words, each followed by its count byte, then Out and vType.
                                    element.Trigger.D = reader.ReadByte();
                                    element.Trigger.C = reader.ReadUInt16();

                                    element.Trigger.NumC = reader.ReadByte();
                                    element.Trigger.S = reader.ReadUInt16();

                                    element.Trigger.NumS = reader.ReadByte();
                                    element.Trigger.R = reader.ReadUInt16();

                                    element.Trigger.NumR = reader.ReadByte();
                                    element.Trigger.Out = reader.ReadByte();

                                    element.Trigger.vType = reader.ReadByte();

                                    element.PortCount = 0;

                                    var sTypSyms = "";
                                    // Maps vType to the letters of its inputs. ttDCRC maps to
                                    // "DCRS", so R and S both count. An unknown vType leaves the
                                    // string empty and PortCount becomes 0.
                                    switch (element.Trigger.vType)
                                    {
                                        case (byte) TriggerTypes.ttDC:
                                            sTypSyms = "DC";
                                            break;

                                        case (byte) TriggerTypes.ttDCR:
                                            sTypSyms = "DCR";
                                            break;

                                        case (byte) TriggerTypes.ttDCS:
                                            sTypSyms = "DCS";
                                            break;

                                        case (byte) TriggerTypes.ttDCRC:
                                            sTypSyms = "DCRS";
                                            break;

                                        case (byte) TriggerTypes.ttRS:
                                            sTypSyms = "RS";
                                            break;
                                        default:
                                            break;
                                    }

                                    // Adds one port for D and NumC, NumS or NumR for each letter
                                    // present. For example, vType 3 ("DCRS") with NumC 2, NumS 1
                                    // and NumR 1 gives 1 + 2 + 1 + 1 = 5.
                                    var tmpV = 0;
                                    if (sTypSyms.Contains('D'))
                                    {
                                        tmpV++;
                                    }
                                    if (sTypSyms.Contains('C'))
                                    {
                                        tmpV += element.Trigger.NumC;
                                    }
                                    if (sTypSyms.Contains('S'))
                                    {
                                        tmpV += element.Trigger.NumS;
                                    }
                                    if (sTypSyms.Contains('R'))
                                    {
                                        tmpV += element.Trigger.NumR;
                                    }

                                    element.PortCount = tmpV; //елемент тригера
                                }
                            }
                        }

                            //не целевые элементы
                        else
                        {
                            // No further bytes are read for these elements.
                            element.DataType = ELEMENT.Types.Setting;
                        }
                    }

                    #endregion

                    #region Чтение связей

                    // The link count follows directly after the last element record, so any
                    // misread element shifts this value.
                    var wLinksCount = reader.ReadUInt16();
                    for (var i = 0; i < wLinksCount; i++)
                    {
                        var link = new LINK();
                        _links.Add(link);

                        link.From.ElementID = reader.ReadUInt16();
                        // Link ends stored as 0xFFFF become element 0, so after reading, no link
                        // end holds 0xFFFF.
                        if (link.From.ElementID == 0xffff)
                        {
                            link.From.ElementID = 0;
                        }

                        link.From.PortNum = reader.ReadByte();

                        link.To.ElementID = reader.ReadUInt16();
                        if (link.To.ElementID == 0xffff)
                        {
                            link.To.ElementID = 0;
                        }

                        link.To.PortNum = reader.ReadByte();

                        // Each routing point is an X word followed by a Y word.
                        var pointsCount = reader.ReadByte();

                        for (var j = 0; j < pointsCount; j++)
                        {
                            var point = new POINT();
                            // Unlike the other reads, these check the remaining length. A
                            // coordinate cut off by the end of the data becomes 0 instead of
                            // throwing.
                            point.X = reader.BaseStream.Position + 2 <= reader.BaseStream.Length
                                ? reader.ReadUInt16()
                                : (ushort) 0;
                            point.Y = reader.BaseStream.Position + 2 <= reader.BaseStream.Length
                                ? reader.ReadUInt16()
                                : (ushort) 0;
                            link.arPoints.Add(point);
                        }
                    }

                    #endregion

                    return true;
                }
            }
        }


        /// <summary>
        /// Matches on EditorID, not on list position. Returns the first match, or null when none
        /// exists.
        /// </summary>
        public ELEMENT FindElement(ushort elementID)
        {
            return _elements.FirstOrDefault(o => o.EditorID == elementID);
        }

        /// <summary>
        /// Returns null when the last Deserialize found no Type 28 element.
        /// </summary>
        public ELEMENT GetOut()
        {
            if (_outElementIdx >= 0)
            {
                return _elements[_outElementIdx];
            }
            return null;
        }

        /// <summary>
        /// Scans the links in read order and stops at the first one with a matching end, returning
        /// the opposite end. The returned CONNECTOR is the link's own object, so changing it
        /// changes the stored link. With no match, the result is a new connector holding 0xFFFF and
        /// 0xFF. Since reading maps 0xFFFF IDs to 0, an ElementID of 0xFFFF here always means not
        /// found.
        /// </summary>
        public CONNECTOR FindLink(ushort elementID, byte portNum)
        {
            var tmpL = new CONNECTOR();
            tmpL.ElementID = 0xffff;
            tmpL.PortNum = 0xff;
            for (var i = 0; i < _links.Count; i++)
            {
                var link = _links[i];
                if ((link.From.ElementID == elementID) && (link.From.PortNum == portNum))
                {
                    tmpL = link.To;
                    break;
                }
                if ((link.To.ElementID == elementID) && (link.To.PortNum == portNum))
                {
                    tmpL = link.From;
                    break;
                }
            }
            return tmpL;
        }

        private float ReadFloat(BinaryReader reader)
        {
            // Numbers are stored as 8 bytes of text, not as binary floats. The text is parsed with
            // the invariant culture, so it must use '.' as the decimal separator. float.Parse
            // throws FormatException when the text is not a number, and that exception propagates
            // out of Deserialize.
            var vBytes = reader.ReadBytes(8);

            var sDstFloat = vBytes.ToZeroTerminatedAsciiString();

            return float.Parse(sDstFloat, System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
    }
}

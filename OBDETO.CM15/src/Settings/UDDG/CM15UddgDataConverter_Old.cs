/*
 * Converts a set of serialized logic schemas, keyed by schema number, into one CM15UddgSettings
 * element list. FromSyrafenDb deserializes each schema and passes it to AddSchema, which starts
 * from the connector on the schema's output element and works backwards. CreateElementSection adds
 * an element to Result and, through CreateInputLink, recursively builds every element feeding its
 * inputs before linking them. Trigger inputs that mix direct, inverse, rising and falling styles
 * are expanded by GetEquivalentCircuit into extra gate elements. Each schema element's HardIndex
 * keeps the id it received in Result, so a shared source is built once; Result must exist before
 * any conversion method runs.
 */
using System;
using System.Collections.Generic;
using OBDETO.Data.UDDG;
using OBDETO.CM15.Structs.Settings.UDDG;
using CYDENOR.Common;
using OBDETO.CM15.Structs;

namespace OBDETO.CM15.Settings.UDDG
{
    /// <summary>
    /// The constructor is private, so instances exist only inside FromSyrafenDb, where one instance
    /// converts the whole set of schemas passed in.
    /// </summary>
    internal sealed class CM15UddgDataConverter_Old : UDDGConverterBase
    {
        /// <summary>
        /// Read only in CreateInputLink, to decide whether incoming signal descriptors are looked
        /// up for Automation functionality.
        /// </summary>
        private readonly eCM15RecloserType _rcType;

        /// <summary>
        /// Keyed by the Type of a protection-state source element. Holds the output link of the
        /// comparator built for it, so every later reference in any schema of the same conversion
        /// reuses that comparator instead of adding another.
        /// </summary>
        private readonly Dictionary<ushort, ElemInputLink> _mapElementsTable;

        /// <summary>
        /// Set by FromSyrafenDb before any schema is added; every conversion method adds elements
        /// and links into this object.
        /// </summary>
        public CM15UddgSettings Result
        {
            get;
            private set;
        }


        private CM15UddgDataConverter_Old(eCM15RecloserType rcType)
        {
            _mapElementsTable = new Dictionary<ushort, ElemInputLink>();
            _rcType = rcType;
        }

        
        /// <summary>
        /// Reads count two-bit input styles from dwFlag, lowest pair first, and ORs one flag per
        /// style found: 0x01 direct, 0x02 inverse, 0x04 rising, 0x08 falling. The result records
        /// which styles occur, not how often; callers test 0x03 for level styles and 0x0C for edge
        /// styles. A count of 0 returns 0.
        /// </summary>
        private static ushort GetInputFlags(ushort dwFlag, int count)
        {
            ushort dwRes = 0;

            // Shifting by two after each pass brings the next input's style pair into the low bits
            // that the switch masks with 0x03.
            for (int i = 0; i < count; i++, dwFlag >>= 2)
            {
                switch ((SyrafenSchema.TriggerInputTypes)(dwFlag & 0x03))
                {
                    case SyrafenSchema.TriggerInputTypes.titDirect:
                        dwRes |= 0x01;
                        break;
                    case SyrafenSchema.TriggerInputTypes.titInverse:
                        dwRes |= 0x02;
                        break;
                    case SyrafenSchema.TriggerInputTypes.titRising:
                        dwRes |= 0x04;
                        break;
                    case SyrafenSchema.TriggerInputTypes.titFalling:
                        dwRes |= 0x08;
                        break;
                }
            }

            return dwRes;
        }

        /// <summary>
        /// Maps the schema element to an element type, adds it to Result with no inputs, and stores
        /// the new id in HardIndex before resolving any input. CreateInputLink treats HardIndex
        /// 0xFFFF as not yet built, so setting it first means a path that leads back to this
        /// element reuses it instead of recursing again. Inputs are linked afterwards, and the
        /// section is read back from Result by HardIndex.
        /// </summary>
        private ElemSection CreateElementSection(SyrafenSchema schema, SyrafenSchema.ELEMENT element)
        {   
            eElemType type;
            switch (element.DataType)
            {
                case SyrafenSchema.ELEMENT.Types.AND:
                    // Func 0 selects the AND family, 1 the OR family and any other value the XOR
                    // family.
                    type = element.AND.Func == 0 ? eElemType.UDDG_ET_AND2 :
                        element.AND.Func == 1 ? eElemType.UDDG_ET_OR2 : eElemType.UDDG_ET_XOR2;
                    // The type is moved by PortCount - 1 within the chosen family, so the enum
                    // values of one family must sit in consecutive order; for example PortCount 3
                    // gives the value two above the family's base.
                    type = (eElemType)((byte)type + element.PortCount - 1);
                    break;
                case SyrafenSchema.ELEMENT.Types.Delay:
                    type = eElemType.UDDG_ET_DELAY;
                    break;
                case SyrafenSchema.ELEMENT.Types.Comparator:
                    type = eElemType.UDDG_ET_U16COMP;
                    break;
                case SyrafenSchema.ELEMENT.Types.Trigger:
                    type = eElemType.UDDG_ET_TRIGGER;
                    break;
                case SyrafenSchema.ELEMENT.Types.Relay:
                    type = element.Relay.Direct == 0 ? eElemType.UDDG_ET_RELAY_INV : eElemType.UDDG_ET_RELAY;
                    break;
                // Data types not listed here fall back to UDDG_ET_AND2.
                default:
                    type = eElemType.UDDG_ET_AND2;
                    break;
            }

            if(type == eElemType.UDDG_ET_TRIGGER)
            {
                // Trigger elements get their inputs from S, R, C and D groups of consecutive
                // connector ports; num carries the first port of the next group.
                var trigger_type = (SyrafenSchema.TriggerTypes)element.Trigger.vType;
                switch (trigger_type)
                {
                    case SyrafenSchema.TriggerTypes.ttRS:
                        ushort dwS = GetInputFlags(element.Trigger.S, element.Trigger.NumS);
                        ushort dwR = GetInputFlags(element.Trigger.R, element.Trigger.NumR);
                        // True when no reset input uses a level style (direct or inverse), leaving
                        // only edge styles or no inputs at all in R.
                        if ((dwR & 0x03) == 0)
                        {
                            // Neither group has a level input, so the trigger becomes an IRTRIG
                            // with two inputs, both built in clock mode.
                            if ((dwS & 0x03) == 0)
                            {
                                byte num = 0;
                                // The element is added with no inputs first and linked only after
                                // its input circuits exist, since building those circuits adds
                                // further elements to Result.
                                element.HardIndex = Result.AddElement(eElemType.UDDG_ET_IRTRIG, new ElemInputLink[0]).Id;
                                ElemInputLink link1 = GetEquivalentCircuit(schema, element, num, element.Trigger.S, element.Trigger.NumS, true);
                                num += element.Trigger.NumS;
                                ElemInputLink link2 = GetEquivalentCircuit(schema, element, num, element.Trigger.R, element.Trigger.NumR, true);
                                num += element.Trigger.NumR;

                                Result.LinkElementInputs((byte)element.HardIndex, new ElemInputLink[] { link1, link2 });
                            }
                            else
                            {
                                // Here S has level inputs but no edge inputs, while R has no level
                                // inputs.
                                if ((dwS & 0x0C) == 0)
                                {
                                    byte num = 0;

                                    element.HardIndex = Result.AddElement(type, new ElemInputLink[0]).Id;

                                    ElemInputLink link1 = GetEquivalentCircuit(schema, element, num, element.Trigger.S, element.Trigger.NumS);
                                    num += element.Trigger.NumS;

                                    ElemInputLink link2 = GetEquivalentCircuit(schema, element, num, element.Trigger.R, element.Trigger.NumR, true);
                                    num += element.Trigger.NumR;

                                    // Four input slots are always supplied in these branches;
                                    // constant 0 fills the slots not driven, and which slots carry
                                    // S and R differs from branch to branch.
                                    Result.LinkElementInputs((byte)element.HardIndex, new ElemInputLink[] { link1, ElemInputLink.LinkIntConst(0), link2, ElemInputLink.LinkIntConst(0) });
                                }
                                else
                                {
                                    byte num = 0;

                                    element.HardIndex = Result.AddElement(type, new ElemInputLink[0]).Id;

                                    ElemInputLink link1 = GetEquivalentCircuit(schema, element, num, element.Trigger.S, element.Trigger.NumS);
                                    num += element.Trigger.NumS;

                                    ElemInputLink link2 = GetEquivalentCircuit(schema, element, num, element.Trigger.R, element.Trigger.NumR);
                                    num += element.Trigger.NumR;

                                    Result.LinkElementInputs((byte)element.HardIndex, new ElemInputLink[] { link1, ElemInputLink.LinkIntConst(0), ElemInputLink.LinkIntConst(0), link2 });
                                }
                            }
                        }
                        else
                        {
                            // R has level inputs but no edge inputs, and S has no level inputs;
                            // this is the only layout that puts the constants 0 and 1 in front and
                            // builds S in clock mode.
                            if ((dwR & 0x0C) == 0 && (dwS & 0x03) == 0)
                            {
                                byte num = 0;

                                element.HardIndex = Result.AddElement(type, new ElemInputLink[0]).Id;

                                ElemInputLink link1 = GetEquivalentCircuit(schema, element, num, element.Trigger.S, element.Trigger.NumS, true);
                                num += element.Trigger.NumS;

                                ElemInputLink link2 = GetEquivalentCircuit(schema, element, num, element.Trigger.R, element.Trigger.NumR);
                                num += element.Trigger.NumR;

                                Result.LinkElementInputs((byte)element.HardIndex, new ElemInputLink[] { ElemInputLink.LinkIntConst(0), ElemInputLink.LinkIntConst(1), link1, link2 });
                            }
                            else
                            {
                                // Every remaining combination of S and R styles uses this layout.
                                byte num = 0;

                                element.HardIndex = Result.AddElement(type, new ElemInputLink[0]).Id;

                                ElemInputLink link1 = GetEquivalentCircuit(schema, element, num, element.Trigger.S, element.Trigger.NumS);
                                num += element.Trigger.NumS;

                                ElemInputLink link2 = GetEquivalentCircuit(schema, element, num, element.Trigger.R, element.Trigger.NumR);
                                num += element.Trigger.NumR;

                                Result.LinkElementInputs((byte)element.HardIndex, new ElemInputLink[] { link1, ElemInputLink.LinkIntConst(0), ElemInputLink.LinkIntConst(0), link2 });
                            }
                        }
                        break;
                    // All types other than ttRS, including values outside the enum, share this
                    // wiring.
                    case SyrafenSchema.TriggerTypes.ttDC:
                    case SyrafenSchema.TriggerTypes.ttDCS:
                    case SyrafenSchema.TriggerTypes.ttDCRC:
                    default:
                        {
                            byte num = 0;
                            element.HardIndex = Result.AddElement(type, new ElemInputLink[0]).Id;

                            // Port 0 is linked as one plain connector, without an equivalent
                            // circuit.
                            ElemInputLink link1 = CreateInputLink(schema, schema.FindLink(element.EditorID, num));


                            // When Trigger.D is nonzero, the port-0 link is passed through a new
                            // one-input OR2 and that element's output pin 1 is used instead.
                            if (element.Trigger.D != 0)
                            {
                                link1 = Result.AddElement(eElemType.UDDG_ET_OR2, new ElemInputLink[] { link1, }).CreateOutputLink(1);
                            }
                            // Port 0 has been used, so the C group starts at port 1, then S, then
                            // R, each starting where the previous group ended.
                            num++;

                            ElemInputLink link2 = GetEquivalentCircuit(schema, element, num, element.Trigger.C, element.Trigger.NumC, true);
                            num += element.Trigger.NumC;


                            ElemInputLink link3 = GetEquivalentCircuit(schema, element, num, element.Trigger.S, element.Trigger.NumS);
                            num += element.Trigger.NumS;

                            ElemInputLink link4 = GetEquivalentCircuit(schema, element, num, element.Trigger.R, element.Trigger.NumR);
                            num += element.Trigger.NumR;

                            // The final order is S, port 0, C, R, which differs from the order in
                            // which the groups were read.
                            Result.LinkElementInputs((byte)element.HardIndex, new ElemInputLink[] { link3, link1, link2, link4 });
                        }
                        break;

                }
            }
            else
            {
                // A relay whose port-0 source is an entry element (Ent 0) whose descriptor has a
                // negative Arg, and which yields an incoming signal link, is turned into the
                // TRSRELAY variant of the same polarity.
                if (type == eElemType.UDDG_ET_RELAY || type == eElemType.UDDG_ET_RELAY_INV)
                {
                    var cn = schema.FindLink(element.EditorID, 0);
                    var e = schema.FindElement(cn.ElementID);
                    // FindElement may return null when the connector points to no element; the
                    // relay then keeps its original type.
                    if (e != null && e.Ent == 0)
                    {
                        var data = IncomingSignalDescr.Get(e.Type);
                        if (data.Arg < 0)
                        {
                            var link = ElemInputLink.LinkIncomingSignal(data.Id);
                            if (link.Type == eLinkType.UDDG_LINKTYPE_INCOMING_SIGNAL)
                            {
                                type = type == eElemType.UDDG_ET_RELAY ? eElemType.UDDG_ET_TRSRELAY : eElemType.UDDG_ET_TRSRELAY_INV;
                            }
                        }
                    }
                }

                // Every type except triggers gets one connector link per port, in port order,
                // followed by the type's parameter inputs below.
                element.HardIndex = Result.AddElement(type, new ElemInputLink[0]).Id;
                for (int n = 0; n < element.PortCount; n++)
                {
                    ElemInputLink link = CreateInputLink(schema, schema.FindLink(element.EditorID, (byte)n));
                    Result.LinkElementInputs((byte)element.HardIndex, new ElemInputLink[] { link });
                }
               
                if (type == eElemType.UDDG_ET_DELAY)
                {
                    // A delay takes its delay and reset times as 32-bit time inputs after its
                    // signal ports.
                    Result.LinkElementInputs((byte)element.HardIndex, new ElemInputLink[] 
                    {
                        ElemInputLink.LinkTimeAsU32(element.Delay.Delay),
                        ElemInputLink.LinkTimeAsU32(element.Delay.Reset),
                    });
                }
                else if(type == eElemType.UDDG_ET_U16COMP)
                {
                    // The comparator operand is cast to ushort and passed as an integer constant
                    // input.
                    Result.LinkElementInputs((byte)element.HardIndex, new ElemInputLink[] { ElemInputLink.LinkIntConst((ushort)element.Comparator.Operand), });
                }
                else if (type == eElemType.UDDG_ET_RELAY || type == eElemType.UDDG_ET_RELAY_INV)
                {
                    Result.LinkElementInputs((byte)element.HardIndex, new ElemInputLink[]
                    {
                        ElemInputLink.LinkFloatSetting(element.Relay.Ip),
                        ElemInputLink.LinkFloatSetting(element.Relay.Id),
                        ElemInputLink.LinkTimeAsU32(element.Relay.Trec),
                        ElemInputLink.LinkTimeAsU32(element.Relay.Tres),
                    });
                }
                else if (type == eElemType.UDDG_ET_TRSRELAY || type == eElemType.UDDG_ET_TRSRELAY_INV)
                {
                    // The TRSRELAY variant takes the same Ip and Id values cast to ushort and
                    // passes them as 16-bit settings, where the plain relay above passes them as
                    // float settings.
                    ushort ip = (ushort)element.Relay.Ip;
                    ushort id = (ushort)element.Relay.Id;
                    Result.LinkElementInputs((byte)element.HardIndex, new ElemInputLink[]
                    {
                        ElemInputLink.LinkU16Setting(ip),
                        ElemInputLink.LinkU16Setting(id),
                        ElemInputLink.LinkTimeAsU32(element.Relay.Trec),
                        ElemInputLink.LinkTimeAsU32(element.Relay.Tres),
                    });
                }
            }
            
            return Result.GetElement((byte)element.HardIndex);
        }

        /// <summary>
        /// Builds the circuit for a group of number trigger inputs that start at connector port
        /// index, each taking its style from wStyle. Inverse inputs feed an AND-family gate read at
        /// pin 1, falling inputs a NOR-family gate at pin 0 and rising inputs a NAND-family gate at
        /// pin 0. These gate outputs and the direct inputs are then joined by one OR-family gate,
        /// unless a shortcut below returns a single link. An empty group returns constant 0.
        /// </summary>
        private ElemInputLink GetEquivalentCircuit(SyrafenSchema schema, SyrafenSchema.ELEMENT element,
            byte index, ushort wStyle, byte number, bool bClock = false)
        {   
            if (number == 0)
            {
                return ElemInputLink.LinkIntConst(0);
            }

            List<ElemInputLink> andList = new List<ElemInputLink>();

            byte direct_count = 0, inverse_count = 0, rising_count = 0, falling_count = 0;
            byte n;
            // Counts the inputs of each style so that each gate can be sized before its inputs are
            // linked.
            for (n = 0; n < number; n++)
            {
                switch (element.Trigger.GetInputType(wStyle, n))
                {
                    case SyrafenSchema.TriggerInputTypes.titInverse:
                        inverse_count++;
                        break;
                    case SyrafenSchema.TriggerInputTypes.titDirect:
                        direct_count++;
                        break;
                    case SyrafenSchema.TriggerInputTypes.titRising:
                        rising_count++;
                        break;
                    case SyrafenSchema.TriggerInputTypes.titFalling:
                        falling_count++;
                        break;
                }
            }

            // In clock mode a group made of one rising input is linked straight to its connector,
            // with no gate.
            if (bClock && number == 1 && rising_count == 1)
            {
                return CreateInputLink(schema, schema.FindLink(element.EditorID, index));
            }

            if (inverse_count != 0)
            {
                // Gate size follows the count: for example inverse_count 2 gives the type one
                // above UDDG_ET_AND2.
                eElemType inverseElementType =
                    (eElemType)((byte)eElemType.UDDG_ET_AND2 + inverse_count - 1);


                ushort inverseId = Result.AddElement(inverseElementType, new ElemInputLink[0]).Id;
                for (n = 0; n < number; n++)
                {
                    if (element.Trigger.GetInputType(wStyle, n) == SyrafenSchema.TriggerInputTypes.titInverse)
                    {
                        // Connector ports are index + n, so n is the position inside the group and
                        // index is the group's first port.
                        ElemInputLink link = CreateInputLink(schema, schema.FindLink(element.EditorID, (byte)(index + n)));
                        Result.LinkElementInputs((byte)inverseId, new ElemInputLink[]{link});
                    }
                }
                andList.Add(Result.GetElement((byte)inverseId).CreateOutputLink(1));
            }

            // Falling inputs get a NOR-family gate sized the same way, with its output read at pin
            // 0.
            if (falling_count != 0)
            {
                eElemType fallingElementType =
                   (eElemType)((byte)eElemType.UDDG_ET_NOR2 + falling_count - 1);

                ushort fallingId = Result.AddElement(fallingElementType, new ElemInputLink[0]).Id;
                for (n = 0; n < number; n++)
                {
                    if (element.Trigger.GetInputType(wStyle, n) == SyrafenSchema.TriggerInputTypes.titFalling)
                    {
                        ElemInputLink link = CreateInputLink(schema, schema.FindLink(element.EditorID, (byte)(index + n)));
                        Result.LinkElementInputs((byte)fallingId, new ElemInputLink[] { link });
                    }
                }
                andList.Add(Result.GetElement((byte)fallingId).CreateOutputLink(0));
            }

            // Rising inputs get a NAND-family gate sized the same way, with its output read at pin
            // 0.
            if (rising_count != 0)
            {
                eElemType risingElementType =
                    (eElemType)((byte)eElemType.UDDG_ET_NAND2 + rising_count - 1);

                ushort risingId = Result.AddElement(risingElementType, new ElemInputLink[0]).Id;
                for (n = 0; n < number; n++)
                {
                    if (element.Trigger.GetInputType(wStyle, n) == SyrafenSchema.TriggerInputTypes.titRising)
                    {
                        ElemInputLink link = CreateInputLink(schema, schema.FindLink(element.EditorID, (byte)(index + n)));
                        Result.LinkElementInputs((byte)risingId, new ElemInputLink[] { link });
                    }
                }
                andList.Add(Result.GetElement((byte)risingId).CreateOutputLink(0));
            }

            
            // With no direct inputs and just one gate built, that gate's output is the result and
            // no OR gate is added.
            if (direct_count == 0 && andList.Count == 1)
            {
                return andList[0];
            }
            else if (direct_count == 1 && andList.Count == 0)
            {
               // With one direct input and no gates, the connector at port index is returned
               // without adding an OR gate.
               return CreateInputLink(schema, schema.FindLink(element.EditorID, index));
            }

            // The OR size counts gate outputs plus direct inputs; for example two direct inputs
            // and one gate give 3 inputs, so the type one above UDDG_ET_OR2 plus one, that is OR2
            // + 2.
            eElemType elementType = (eElemType)((byte)eElemType.UDDG_ET_OR2 + andList.Count + direct_count - 1);
            ushort id = Result.AddElement(elementType, new ElemInputLink[0]).Id;

            // Direct inputs are linked first, in port order, followed by the gate outputs.
            if (direct_count != 0)
            {
                for (n = 0; n < number; n++)
                {
                    if (element.Trigger.GetInputType(wStyle, n) == SyrafenSchema.TriggerInputTypes.titDirect)
                    {
                        ElemInputLink link = CreateInputLink(schema, schema.FindLink(element.EditorID, (byte)(index + n)));
                        Result.LinkElementInputs((byte)id, new ElemInputLink[] { link });
                    }
                }
            }

            // Items are taken from the front, so gate outputs keep the order inverse, falling,
            // rising in which they were added.
            while (andList.Count != 0)
            {
                ElemInputLink link = andList[0];
                andList.RemoveAt(0);
                Result.LinkElementInputs((byte)id, new ElemInputLink[] { link });
            }

            return Result.GetElement((byte)id).CreateOutputLink(0);
        }

        /// <summary>
        /// Resolves a connector to the link that feeds it. Built elements (Ent nonzero) are created
        /// on first use or read back by HardIndex and then give one of their output pins; entry
        /// elements become incoming signals, constants or cached comparators. A connector whose
        /// element is missing, or an entry element whose descriptor matches none of the four kinds,
        /// yields an endmark link.
        /// </summary>
        private ElemInputLink CreateInputLink(SyrafenSchema schema, SyrafenSchema.CONNECTOR connector)
        {
            SyrafenSchema.ELEMENT syrafenElement = schema.FindElement(connector.ElementID);
            if (syrafenElement != null)
            {
                if (syrafenElement.Ent != 0)
                {
                    ElemSection element;
                    if (syrafenElement.HardIndex == 0xFFFF)
                    {
                        element = CreateElementSection(schema, syrafenElement);
                    }
                    else
                    {
                        element = Result.GetElement((byte)syrafenElement.HardIndex);
                    }
                    // A delay with a positive Output is routed through a new one-input OR2 read at
                    // pin 1, and a new OR2 is added each time such a connector is resolved.
                    if (syrafenElement.DataType == SyrafenSchema.ELEMENT.Types.Delay && syrafenElement.Delay.Output > 0)
                    {
                        return Result.AddElement(eElemType.UDDG_ET_OR2, new ElemInputLink[] { element.CreateOutputLink(0), }).CreateOutputLink(1);
                    }
                    // Pin 1 is chosen when the AND element has bit 0x80 of Ports set, or the
                    // trigger's Out is 2, or Out is 1 and the connector's PortNum is at least
                    // PortCount + 1; otherwise pin 0.
                    byte index = ((syrafenElement.DataType == SyrafenSchema.ELEMENT.Types.AND &&
                        (syrafenElement.AND.Ports & 0x80) != 0) ||
                        (syrafenElement.DataType == SyrafenSchema.ELEMENT.Types.Delay &&
                        syrafenElement.Delay.Output > 0) ||
                        (syrafenElement.DataType == SyrafenSchema.ELEMENT.Types.Trigger &&
                        (syrafenElement.Trigger.Out == 2 || (syrafenElement.Trigger.Out == 1 && connector.PortNum >= syrafenElement.PortCount + 1)))
                        ) ? (byte)1 : (byte)0;
                    // A comparator's Output field selects the pin directly and overrides the
                    // choice above.
                    if (syrafenElement.DataType == SyrafenSchema.ELEMENT.Types.Comparator)
                    {
                        index = syrafenElement.Comparator.Output;
                    }
                   return element.CreateOutputLink(index);
                }
                else
                {
                    // The descriptor lookup also depends on whether the recloser type's
                    // functionality is Automation.
                    var data = IncomingSignalDescr.Get(syrafenElement.Type, CM15Helper.GetFunctionality(_rcType) == eCMFunctionality.Automation);
                    if (data.IsNormal)
                    {
                        return ElemInputLink.LinkIncomingSignal(data.Id);
                    }
                    else if( data.Is0)
                    {   
                        return ElemInputLink.LinkIntConst(0);
                    }
                    else if (data.Is1)
                    {
                        return ElemInputLink.LinkIntConst(1);
                    }
                    else if (data.IsProtState)
                    {
                        // The comparator for a protection-state source is built once per
                        // conversion: it compares the incoming signal with data.Arg, is read at
                        // pin 1, and is cached by element Type.
                        if (_mapElementsTable.ContainsKey(syrafenElement.Type))
                        {
                            return _mapElementsTable[syrafenElement.Type];
                        }
                        else
                        {   
                            ElemInputLink link = Result.AddElement(eElemType.UDDG_ET_U16COMP, new ElemInputLink[]{
                                ElemInputLink.LinkIncomingSignal(data.Id), ElemInputLink.LinkIntConst((ushort)data.Arg)}).CreateOutputLink(1);
                            _mapElementsTable[syrafenElement.Type] = link;
                            return link;
                        }
                        
                    }
                }
            }

            return ElemInputLink.CreateEndmark();
        }

        /// <summary>
        /// Adds one schema at slot schemaIdx. The schema is skipped without error when it has no
        /// output element or that element's port 0 connects to ElementID 0xFFFF. Otherwise the
        /// source element tree is built and its output pin registered as the schema output, and an
        /// exception is raised if the source element is missing or the element limit is exceeded.
        /// </summary>
        private void AddSchema(int schemaIdx, SyrafenSchema schema)
        {   
            SyrafenSchema.ELEMENT syrafenElement = schema.GetOut();
            if (syrafenElement != null)
            {
                SyrafenSchema.CONNECTOR connectorFrom = schema.FindLink(syrafenElement.EditorID, 0);
                if (connectorFrom.ElementID != 0xFFFF)
                {
                    // The stored name is cut to at most 20 characters, so a 25-character name
                    // keeps its first 20; an empty name is not set.
                    int nameLen = Math.Min(schema.Name.Length, 20);
                    if (nameLen > 0)
                    {
                        Result.SetSchemaName(schemaIdx, schema.Name.Substring(0, nameLen));
                    }
                    SyrafenSchema.ELEMENT element = schema.FindElement(connectorFrom.ElementID);
                    if (element != null)
                    {
                        // Building the source first sets its HardIndex, so the CreateInputLink
                        // call below reuses that element and only chooses which output pin the
                        // schema output takes.
                        CreateElementSection(schema, element);

                        Result.AddOutput((byte)schemaIdx, CreateInputLink(schema, connectorFrom).Pin);

                        // The limit is checked only after the whole schema has been added, so the
                        // exception stops processing of the remaining schemas.
                        if (Result.IsMaxElementsExceeded)
                        {
                        
                            throw new Exception("Maximum number of elements exceeded");
                        }
                    }
                    else
                    {
                        throw new Exception(Helper.Fill("Element Id={0} was not found", connectorFrom.ElementID));
                    }
                }
            }
        }

        /// <summary>
        /// Keys are schema numbers counted from 1 and stored one lower, so key 1 fills slot 0 and
        /// key 3 fills slot 2. Entries whose bytes fail to deserialize are skipped, and an
        /// exception from AddSchema ends the whole conversion. One converter serves all entries, so
        /// the comparator cache is shared between schemas.
        /// </summary>
        public static CM15UddgSettings FromSyrafenDb(Dictionary<int, byte[]> schemaId_x_syrafenSchemeBytes, eCM15RecloserType rcType)
        {
            CM15UddgDataConverter_Old parser = new CM15UddgDataConverter_Old(rcType);
            parser.Result = new CM15UddgSettings(1);

            foreach (var pair in schemaId_x_syrafenSchemeBytes)
            {   
                var schema = new SyrafenSchema();
                if (schema.Deserialize(pair.Key, pair.Value))
                {
                    parser.AddSchema(pair.Key - 1, schema);
                }
            }

            return parser.Result;
        }
   
        
        private static void TestSerializedData(byte[] data)
        {
        }
    }
}

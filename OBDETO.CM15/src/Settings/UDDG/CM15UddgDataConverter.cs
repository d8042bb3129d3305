/*
 * Translates UDDG logic schemas into the flat element list of a CM15UddgSettings. Each public
 * factory creates a converter, assigns Result, and passes schemas one at a time to AddSchema.
 * AddSchema starts at the schema's first output signal and walks the graph backwards.
 * CreateInputLink resolves the wire at a port and, for an operator not yet built, calls
 * CreateElementSection, which then resolves that element's own input ports.
 * CreateEquivalentCircuitLink expands each trigger contact group into helper AND, edge-detector
 * and OR elements. Two maps shared across these calls stop a UDDG element, or a signal with a
 * discrete part, from being emitted twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.UDDG;
using OBDETO.CM15.Structs.Settings.UDDG;

namespace OBDETO.CM15.Settings.UDDG
{
    internal sealed class CM15UddgDataConverter : UDDGConverterBase
    {
        /// <summary>
        /// Classifies the contact layout of an RS trigger's R and S groups. Each named kind lists
        /// which counts are zero: R_direct0inverse0_Srising0falling0 means R has no direct or
        /// inverse contacts and S has no rising or falling ones. Common covers every other
        /// combination.
        /// </summary>
        internal enum eRStriggerEquivalentKind { Unknown, R_direct0inverse0_Sdirect0inverse0, R_direct0inverse0_Srising0falling0, R_rising0falling0_Sdirect0inverse0, Common }
        
        /// <summary>
        /// Fixed at 64, the same range as the 1–64 keys that FromSyrafenDb turns into ids 0–63.
        /// </summary>
        public static int UDDG_SCHEMA_NUM { get { return 64; } }
        /// <summary>
        /// Assigned by the static factories right after construction. Every instance method writes
        /// into it, so it must be set before AddSchema runs.
        /// </summary>
        public CM15UddgSettings Result { get; private set; }
        
        /// <summary>
        /// Passed to every LinkIncomingSignal call, so incoming-signal links are built for this
        /// recloser type.
        /// </summary>
        private readonly eCM15RecloserType _rcType;

        /// <summary>
        /// Maps a UDDG element ID to the id of its section in Result. It is cleared at the start of
        /// each schema, and an entry is added before the element's inputs are resolved.
        /// </summary>
        private readonly Dictionary<uint, byte> _elemId_x_HardIndex;
        /// <summary>
        /// Maps a SignalId to the output pin of the Get_signal_value element made for a signal with
        /// a discrete part. It is never cleared, so within one conversion all schemas reading the
        /// same signal share one such element.
        /// </summary>
        private readonly Dictionary<uint, ElemInputLink> _inSignalIdx_x_InputLink;

        private CM15UddgDataConverter(eCM15RecloserType rcType)
        {
            _elemId_x_HardIndex = new Dictionary<uint, byte>();
            _inSignalIdx_x_InputLink = new Dictionary<uint, ElemInputLink>();
            _rcType = rcType;
        }

        // methods

        private ElemSection AddElemSection(UDDGElement elem, eElemType type)
        {
            // The section is created with no inputs, and callers append them afterwards. The ID is
            // recorded here, before any input is resolved. A wire that leads back to this element
            // during recursion therefore finds the section in the map instead of building it
            // again.
            var section = Result.AddElement(type, new ElemInputLink[0]);
            _elemId_x_HardIndex[elem.ID] = section.Id;
            return section;
        }

        /// <summary>
        /// Анализируем карту проводов RS-тригера и определяем ее вид.
        /// Дело в том, что конфигуратор и автоконфигуратор создают криво настроенные RS-тригеры.
        /// Поэтому не ясно, почему у одной и той же конфигурации могут быть разные карты проводов.
        /// Рассматриваем только R=direct, S=direct как анти-баг
        /// P.S. по идее, R и S не бывают инверсными
        /// </summary>
        private static eRStriggerEquivalentKind GetRStriggerEquivalentKind(UDDGTrigger trigger)
        {
            // The checks run in order and the first match wins. With R holding one rising contact
            // and S empty, every S count is zero, so the first test matches and the result is
            // R_direct0inverse0_Sdirect0inverse0.
            var ccS = new UDDGInputCounts(trigger.S);
            var ccR = new UDDGInputCounts(trigger.R);

            if (ccR.Direct == 0 && ccR.Inverse == 0 && ccS.Direct == 0 && ccS.Inverse == 0)
            {
                return eRStriggerEquivalentKind.R_direct0inverse0_Sdirect0inverse0;
            }
            if (ccR.Direct == 0 && ccR.Inverse == 0 && ccS.Rising == 0 && ccS.Falling == 0)
            {
                return eRStriggerEquivalentKind.R_direct0inverse0_Srising0falling0;
            }
            if (ccR.Rising == 0 && ccR.Falling == 0 && ccS.Direct == 0 && ccS.Inverse == 0)
            {
                return eRStriggerEquivalentKind.R_rising0falling0_Sdirect0inverse0;
            }
            return eRStriggerEquivalentKind.Common;
        }

        /// <summary>
        /// Builds the section for one operator element and returns it, recursing through
        /// CreateInputLink into every element that feeds it. Gates, delays and relays share the
        /// common tail below, while triggers link their own inputs and return early. Unsupported
        /// elements, comparators and relays not fed by a plain incoming signal throw.
        /// </summary>
        private ElemSection CreateElementSection(UDDGSchema schema, UDDGElement element)
        {
            ElemSection section = null;
            
            eElemType eet;
            if (element is UDDGLogicGate)
            {
                // временное решение: определяем GetLogic_and/or/xor/not по eUDDGGates
                var gate = element as UDDGLogicGate;
                switch (gate.Type)
                {
                    case eUDDGGates.AND: eet = eElemType.Logic_and2; break;
                    case eUDDGGates.OR: eet = eElemType.Logic_or2; break;
                    case eUDDGGates.XOR: eet = eElemType.Logic_xor2; break;
                    // NOT gets the OR type. Elsewhere in this code, pin 1 of a Logic_or2 is taken
                    // as the inverted output.
                    case eUDDGGates.NOT: eet = eElemType.Logic_or2; break;
                    default: throw new Exception(Helper.Fill("Unsupported CM15 gate type={0}", gate.Type));
                }
                // Steps InputCount - 1 enum values past the chosen type. For example, an AND gate
                // with 3 inputs ends two values after Logic_and2, and a 1-input gate keeps the
                // type unchanged.
                eet = (eElemType)((byte)eet + gate.InputCount - 1);
            }
            else if (element is UDDGDelay)
            {
                eet = eElemType.Delay;
            }
            else if (element is UDDGComparator)
            {
                throw new Exception("Comparator is not supported");
            }
            else if (element is UDDGTrigger)
            {
                var trigger = element as UDDGTrigger;

                switch (trigger.Type)
                {
                    case eTriggerTypes.RS:

                        var small_S = new UDDGInputCounts(trigger.S);
                        var small_R = new UDDGInputCounts(trigger.R);

                        // The kind decides the section type and where S and R land among its
                        // inputs. Constant 0, and in one case constant 1, fills the unused slots.
                        var kind = CM15UddgDataConverter.GetRStriggerEquivalentKind(trigger);
                        if (kind == eRStriggerEquivalentKind.R_direct0inverse0_Sdirect0inverse0)
                        {
                            section = this.AddElemSection(trigger, eElemType.RS_direct_direct);
                            // Both calls share portNo, and each call advances it by its group's
                            // size, so S must be expanded before R. With two S contacts, R's
                            // contacts are read starting at portNo 2.
                            byte portNo = 0x00;
                            // Passing true lets a group of exactly one rising contact go straight
                            // to the trigger port instead of through a rising-edge element.
                            var _S = CreateEquivalentCircuitLink(schema, trigger, ref portNo, trigger.S, true);
                            var _R = CreateEquivalentCircuitLink(schema, trigger, ref portNo, trigger.R, true);
                            // RS_direct_direct takes only two inputs, S then R.
                            this.Result.LinkElementInputs(section.Id, _S, _R);
                        }
                        else if (kind == eRStriggerEquivalentKind.R_direct0inverse0_Srising0falling0)
                        {
                            section = this.AddElemSection(trigger, eElemType.RS_direct_inverse);
                            byte portNo = 0x00;
                            var _S = CreateEquivalentCircuitLink(schema, trigger, ref portNo, trigger.S, false);
                            var _R = CreateEquivalentCircuitLink(schema, trigger, ref portNo, trigger.R, true);
                            // S takes slot one and R slot three; slots two and four get constant
                            // 0.
                            this.Result.LinkElementInputs(section.Id, _S, ElemInputLink.LinkIntConst(0), _R, ElemInputLink.LinkIntConst(0));
                        }
                        else if (kind == eRStriggerEquivalentKind.R_rising0falling0_Sdirect0inverse0)
                        {
                            section = this.AddElemSection(trigger, eElemType.RS_direct_inverse);
                            byte portNo = 0x00;
                            var _S = CreateEquivalentCircuitLink(schema, trigger, ref portNo, trigger.S, true);
                            var _R = CreateEquivalentCircuitLink(schema, trigger, ref portNo, trigger.R, false);
                            // Slots one and two receive constants 0 and 1, and S and R take slots
                            // three and four.
                            this.Result.LinkElementInputs(section.Id, ElemInputLink.LinkIntConst(0), ElemInputLink.LinkIntConst(1), _S, _R);
                        }
                        else
                        {
                            section = this.AddElemSection(trigger, eElemType.RS_direct_inverse);
                            byte portNo = 0x00;
                            var _S = CreateEquivalentCircuitLink(schema, trigger, ref portNo, trigger.S, false);
                            var _R = CreateEquivalentCircuitLink(schema, trigger, ref portNo, trigger.R, false);
                            // S takes slot one and R slot four, with constants 0 between them.
                            // Both groups take the non-clock path, so every contact goes through
                            // helper elements.
                            this.Result.LinkElementInputs(section.Id, _S, ElemInputLink.LinkIntConst(0), ElemInputLink.LinkIntConst(0), _R);
                        }
                        break;

                    default:
                    // Any trigger type other than RS is built the same way as DCRS.
                    case eTriggerTypes.DCRS:

                        section = this.AddElemSection(trigger, eElemType.RS_direct_inverse);
                        // Port 0 carries the D input, and the C, S and R groups follow from port
                        // 1.
                        var portPos = (byte)0x00;

                        // input - чтоб получился выход
                        var _inp = CreateInputLink(schema, trigger.ID, portPos);
                        // Only a D group of exactly one inverse contact is inverted; any other D
                        // group is used as wired.
                        if (trigger.D != null && trigger.D.Count == 1)
                        {
                            if (trigger.D.Inputs[0].Type == eContactTypes.Inverse)
                            {
                                // инверсный D-вход имитируем через OR с инверсным выходом
                                var elem_NO = this.Result.AddElement(eElemType.Logic_or2, _inp).CreateOutputLink(0x01);
                                _inp = elem_NO;
                            }
                        }
                        portPos++;

                        // clock
                        var _C = CreateEquivalentCircuitLink(schema, trigger, ref portPos, trigger.C, true);
                        // reset
                        var _set = CreateEquivalentCircuitLink(schema, trigger, ref portPos, trigger.S, false);
                        var _reset = CreateEquivalentCircuitLink(schema, trigger, ref portPos, trigger.R, false);

                        // The section's inputs are ordered set, D, clock, reset.
                        this.Result.LinkElementInputs(section.Id, _set, _inp, _C, _reset);
                        break;
                }
                return section;
            }
            else if (element is UDDGRelay)
            {
                var relay = element as UDDGRelay;

                //allow 1 input only:
                if (relay.InputCount != 1)
                {
                    throw new Exception(Helper.Fill("Relay '{0}': only 1 input allowed", relay));
                }

                //check relay in-element:
                var elemIn = schema.Circuit.GetLinkedElem(0, element.ID);
                // Port 0 of the relay must be wired to an incoming signal; anything else throws
                // below.
                if (elemIn is UDDGInSignal)
                {
                    //in-element is IN-signal:
                    var signal = StructTreeCache.GetIncomingSignalNode(eDevSeries.CM15, (elemIn as UDDGInSignal).SignalId, true);
                    // A signal with a discrete part (iLastDP 0 or more) throws. A null iLastDP
                    // also fails this comparison and throws.
                    if (signal.iLastDP < 0)
                    {
                        //without discrete part
                        if (signal.VT == 17)
                        {
                            eet = (relay as UDDGRelay).Type == eUDDGRelays.Direct ?
                                eElemType.Relay_direct_extended_ :
                                eElemType.Relay_rising_extended_;
                        }
                        else
                        {
                            eet = (relay as UDDGRelay).Type == eUDDGRelays.Direct ?
                                eElemType.Relay_direct_signed_ :
                                eElemType.Relay_rising_signed_;
                        }
                    }
                    else
                    {
                        throw new Exception(Helper.Fill("Relay '{0}' is connected" +
                            " to ProtState-IncomingSignal, it's not allowed!", relay));
                    }
                }
                else
                {
                    throw new Exception(Helper.Fill("Relay '{0}' must be connected" +
                        " to some incoming signal", relay));
                }
            }
            else
            {
                throw new Exception(Helper.Fill("Unsupported UDDG-element '{0}' for native translation", element));
            }
            // Gates, delays and relays reach this point; the trigger branch has already returned.
            section = this.AddElemSection(element, eet);

            // вставляем вид блока определенного типа

            // нормальные входы одного по порту на вход
            for (byte port = 0x00; port < (element as UDDGOperator).InputCount; port++)
            {
                // Each input port is resolved in port order, one call per port, and each call may
                // recurse into the element feeding that port.
                this.Result.LinkElementInputs(section.Id, CreateInputLink(schema, element.ID, port));
            }

            if (eet == eElemType.Delay)
            {
                UDDGDelay delay = element as UDDGDelay;
                // Delay sections get two more inputs after the signal ports: delay time, then
                // reset time.
                this.Result.LinkElementInputs(section.Id, ElemInputLink.LinkTimeAsU32(delay.DelayTime), ElemInputLink.LinkTimeAsU32(delay.ResetTime));
            }
            else if (eet == eElemType.Relay_rising_extended_ || eet == eElemType.Relay_direct_extended_)
            {
                UDDGRelay relay = element as UDDGRelay;
                // Appends L1 and L0 as floats, then Trec and Tres, after the single signal input.
                this.Result.LinkElementInputs(section.Id,
                    ElemInputLink.LinkFloatSetting(Convert.ToSingle(relay.L1)),
                    ElemInputLink.LinkFloatSetting(Convert.ToSingle(relay.L0)),
                    ElemInputLink.LinkTimeAsU32(relay.Trec),
                    ElemInputLink.LinkTimeAsU32(relay.Tres));
            }
            else if (eet == eElemType.Relay_rising_signed_ || eet == eElemType.Relay_direct_signed_)
            {
                UDDGRelay relay = element as UDDGRelay;
                // Appends the same four settings, with the thresholds cast to ushort instead of
                // converted to float.
                this.Result.LinkElementInputs(section.Id, ElemInputLink.LinkU16Setting((ushort)relay.L1), ElemInputLink.LinkU16Setting((ushort)relay.L0), ElemInputLink.LinkTimeAsU32(relay.Trec),
                    ElemInputLink.LinkTimeAsU32(relay.Tres));
            }
            return section;
        }

        /// <summary>
        /// Turns one trigger contact group, whose contacts occupy consecutive ports from portNo,
        /// into a single link. Inverse contacts are combined on one AND-type element, and falling
        /// and rising contacts each on an edge element. These outputs and any direct contacts are
        /// then ORed, unless one source alone is enough. On every non-empty path portNo is moved
        /// past the group, so the caller can expand the next group.
        /// </summary>
        private ElemInputLink CreateEquivalentCircuitLink(UDDGSchema schema, UDDGTrigger trigger, ref byte portNo, TrigInpGrp grp, bool clock = false)
        {
            // An empty group gives constant 0 and leaves portNo unchanged.
            if (grp.Count == 0)
            {
                // no contacts
                return ElemInputLink.LinkIntConst(0);
            }
            else
            {
                var cc = new UDDGInputCounts(grp);
                // gather contacts of same polarity on a separate element on output
                var inants = new List<ElemInputLink>();
                // but before this, all rising edge contacts must be gathered 
                ElemInputLink clck = null;
                // In a clock group, a single rising contact is linked straight to the trigger
                // port. With clock false, the same contact goes through a rising-edge element.
                if (clock && grp.Count == 1 && cc.Rising == 1)
                {
                    clck = CreateInputLink(schema, trigger.ID, portNo);
                }
                else
                {
                    // инверсные
                    if (cc.Inverse > 0)
                    {
                        // The type is sized by the inverse count, offset from Logic_and2 - 1. Two
                        // inverse contacts give Logic_and2 + 1, and one gives the value just
                        // before Logic_and2.
                        var elementType1 = (eElemType)(byte)((byte)(eElemType.Logic_and2 - 1 + cc.Inverse));
                        var section = this.Result.AddElement(elementType1);
                        for (byte idx = 0; idx < grp.Count; idx++)
                        {
                            if (grp.Inputs[idx].Type == eContactTypes.Inverse)
                            {
                                // The port is the group start plus the contact's index within the
                                // group. Contacts of other polarities are skipped here but keep
                                // their port slot.
                                var link = CreateInputLink(schema, trigger.ID, (byte)(portNo + idx));
                                this.Result.LinkElementInputs(section.Id, link);
                            }
                        }
                        // The combined inverse contacts are read from output pin 1, while the edge
                        // elements below use pin 0.
                        inants.Add(section.CreateOutputLink(1));
                    }

                    // фронты
                    if (cc.Falling > 0)
                    {
                        // Falling contacts get a fall-trigger element, sized the same way from
                        // Logic_fall_trigger2 - 1.
                        var elementType2 = (eElemType)(byte)((byte)(eElemType.Logic_fall_trigger2 - 1 + cc.Falling));
                        var section = this.Result.AddElement(elementType2);
                        for (byte idx = 0; idx < grp.Count; idx++)
                        {
                            if (grp.Inputs[idx].Type == eContactTypes.Falling)
                            {
                                var link = CreateInputLink(schema, trigger.ID, (byte)(portNo + idx));
                                this.Result.LinkElementInputs(section.Id, link);
                            }
                        }
                        inants.Add(section.CreateOutputLink(0));
                    }
                    if (cc.Rising > 0)
                    {
                        // Rising contacts get a rise-trigger element, sized from
                        // Logic_rise_trigger2 - 1.
                        var elementType3 = (eElemType)(byte)((byte)(eElemType.Logic_rise_trigger2 - 1 + cc.Rising));
                        var section = this.Result.AddElement(elementType3);
                        for (byte idx = 0; idx < grp.Count; idx++)
                        {
                            if (grp.Inputs[idx].Type == eContactTypes.Rising)
                            {
                                var link = CreateInputLink(schema, trigger.ID, (byte)(portNo + idx));
                                this.Result.LinkElementInputs(section.Id, link);
                            }
                        }
                        // At this point inants holds one output for each non-direct polarity
                        // present, at most three.
                        inants.Add(section.CreateOutputLink(0));
                    }

                    // теперь решаем - соединять напрямую на блок тригера или свести на отдельный блок OR/NOR
                    if (cc.Direct == 0 && inants.Count == 1)
                    {
                        // в случае грппы содержащей только инверсные контакты, и в случае содержащей только контакт из другой полярности является бесполезной
                        clck = inants[0];
                    }
                    else if (cc.Direct == 1 && inants.Count == 0)
                    {
                        // контакт без инверсии "на блок тригера"
                        clck = CreateInputLink(schema, trigger.ID, portNo);
                    }
                    else
                    {
                        // всё остальное сводим очень странно:
                        // количество входов 1 в случае единственного инверсного контакта и 2-9 при любом другом тригере (или ни одного без нормального контакта)

                        var elementType4 = (eElemType)(byte)((byte)eElemType.Logic_or2 + inants.Count + cc.Direct - 1);
                        // Reached when neither shortcut applies; the shortcuts are no direct
                        // contact with exactly one helper output, or one direct contact alone. The
                        // OR is sized by direct contacts plus helper outputs. For example, 2
                        // direct contacts and 1 falling contact give 3 inputs and type Logic_or2 +
                        // 2. Direct contacts are linked first, in port order.
                        var section = this.Result.AddElement(elementType4);

                        if (cc.Direct > 0)
                        {
                            for (byte idx = 0; idx < grp.Count; idx++)
                            {
                                if (grp.Inputs[idx].Type == eContactTypes.Direct)
                                {
                                    var inLink = CreateInputLink(schema, trigger.ID, (byte)(portNo + idx));
                                    this.Result.LinkElementInputs(section.Id, inLink);
                                }
                            }
                        }

                        // Empties inants in insertion order (inverse, falling, rising) onto the OR
                        // inputs that follow the direct contacts.
                        while (inants.Count > 0)
                        {
                            var hookLink = inants[0];
                            inants.RemoveAt(0);
                            this.Result.LinkElementInputs(section.Id, hookLink);
                        }

                        var out0 = section.CreateOutputLink(0);
                        clck = out0;
                    }
                }

                // Advanced by the whole group size on every non-empty path, including the
                // single-rising clock shortcut.
                portNo += (byte)grp.Count;
                return clck;
            }
        }

        /// <summary>
        /// Resolves what drives port portNo of element elementId and returns a link to it. The link
        /// can be an operator section's pin (building the section if needed), a constant for the
        /// True/False signals, an incoming-signal link, or a shared Get_signal_value pin. It
        /// returns an endmark when the far element is missing, or when its iLastDP is null or below
        /// -1.
        /// </summary>
        private ElemInputLink CreateInputLink(UDDGSchema schema, UInt32 elementId, byte portNo)
        {
            UInt32 toElemId = 0;
            byte toElemPort = 0;

            var link = schema.Circuit.GetLink(portNo, elementId);
            // The wire can be stored in either direction, so whichever end is not this element's
            // port is taken as the source.
            if (link.BeginID == elementId && link.BeginPortNum == portNo)
            {
                toElemId = link.EndID;
                toElemPort = link.EndPortNum;
            }
            else
            {
                toElemId = link.BeginID;
                toElemPort = link.BeginPortNum;
            }

            var elem = schema.Circuit.Elements.Find(o => o.ID == toElemId);
            if (elem != null)
            {
                if (elem.IsOperator)
                {
                    //operator-elem (port with index=0 is an OUT-port!):

                    byte outPinNo;
                    ElemSection section = null;
                    // The dictionary value is the section id, which is passed to GetElement below.
                    if (!this._elemId_x_HardIndex.TryGetValue(elem.ID, out outPinNo))
                    {
                        //if connected operator-element is new, we create an element-section
                        section = CreateElementSection(schema, elem);
                    }
                    else
                    {
                        //otherwise we use already created section
                        section = this.Result.GetElement(outPinNo);
                    }

                    // Each such reference adds a new Logic_or2 fed from the delay's pin 0 and
                    // returns that element's pin 1. A delay read by three ports therefore adds
                    // three helper elements.
                    if (elem is UDDGDelay && (elem as UDDGDelay).Output != eContactTypes.Direct)
                    {
                        //producing inverse as OR with same input
                        var inverseOutPort = this.Result.AddElement(eElemType.Logic_or2, section.CreateOutputLink(0)).CreateOutputLink(0x01);
                        return inverseOutPort;
                    }
                    // Pin 1 is chosen for a gate with bit 0x80 set in PortFlags, for a trigger
                    // with OutFlags 2, or for a trigger with OutFlags 1 when the wire leaves from
                    // port InputCount + 1 or higher. For example, a 4-input trigger with OutFlags
                    // 1 gives pin 1 for port 5 and pin 0 for port 4 or lower.
                    var _outPinNo = section.CreateOutputLink((byte)(((elem is UDDGLogicGate && (((UDDGLogicGate)elem).PortFlags & 0x80) == 0x80)
                                || (elem is UDDGDelay && ((UDDGDelay)elem).Output != eContactTypes.Direct)
                                || (elem is UDDGTrigger && (((UDDGTrigger)elem).OutFlags == 2 || (((UDDGTrigger)elem).OutFlags == 1 && toElemPort >= ((UDDGTrigger)elem).InputCount + 1))))
                                ? 0x01 : 0x00));

                    return _outPinNo;
                }
                else
                {
                    //edge case: in-port is directly connected to out-port
                    var signal = StructTreeCache.GetIncomingSignalNode(eDevSeries.CM15, ((UDDGInSignal)elem).SignalId, true);
                    if (signal == null)
                    {
                        throw new Exception(Helper.Fill("IncomingSignal id={0} was not found",
                            ((UDDGInSignal)elem).SignalId));
                    }

                    // Signals aliased False and True become constants 0 and 1 instead of signal
                    // links.
                    if (signal.Alias == "False")
                    {
                        return ElemInputLink.LinkIntConst(0);
                    }
                    else if (signal.Alias == "True")
                    {
                        return ElemInputLink.LinkIntConst(1);
                    }
                    else
                    {
                        // A signal without a discrete part is linked directly, and no element is
                        // added.
                        if (signal.iLastDP == -1)
                        {
                            // без дискретной части
                            return ElemInputLink.LinkIncomingSignal((int)signal.iLastDS, signal.VT, this._rcType);
                        }
                        if (signal.iLastDP >= 0)
                        {
                            // A signal with a discrete part is read through one Get_signal_value
                            // element per SignalId, cached for the rest of the conversion; its
                            // output pin 1 is returned.
                            ElemInputLink _outPinInSignal = null;
                            // с дискретной частью
                            if (this._inSignalIdx_x_InputLink.TryGetValue(((UDDGInSignal)elem).SignalId, out _outPinInSignal))
                            {
                                // для каждого сигнала выделяем только 1 пин
                                return _outPinInSignal;
                            }
                            // Its inputs are the incoming-signal link and the discrete-part index
                            // iLastDP as a constant.
                            var section = this.Result.AddElement(eElemType.Get_signal_value,
                                ElemInputLink.LinkIncomingSignal((int)signal.iLastDS, signal.VT, this._rcType),
                                ElemInputLink.LinkIntConst((UInt16)signal.iLastDP.Value));
                            _outPinInSignal = section.CreateOutputLink(1);
                            this._inSignalIdx_x_InputLink[((UDDGInSignal)elem).SignalId] = _outPinInSignal;
                            return _outPinInSignal;
                        }
                    }
                }
            }
            else
            {
                return ElemInputLink.CreateEndmark();
            }
            // Also reached when iLastDP is null or below -1.
            return ElemInputLink.CreateEndmark();
        }

        /// <summary>
        /// Adds one schema: resets the per-schema element map, sets the name and builds the element
        /// tree behind the schema's output. A null or empty schema adds nothing.
        /// </summary>
        private void AddSchema(UDDGSchema schema)
        {
            if (schema != null)
            {
                if (!schema.IsCircuitEmpty)
                {
                    // Clearing the map stops an element ID from the previous schema from resolving
                    // to that schema's section.
                    this._elemId_x_HardIndex.Clear();
                    if(schema.Name == null) schema.Name = "";
                    string name = schema.GetNameWithPrefix();
                    // The name is cut to at most 20 characters, and an empty prefixed name leaves
                    // the schema name unset.
                    int length = Math.Min(name.Length, 20);
                    if (length > 0)
                    {
                        this.Result.SetSchemaName(schema.Id, name.Substring(0, length));
                    }
                    // Only the first output-signal element is used; a schema without one gets a
                    // name but no output.
                    var outElem = schema.Circuit.Elements.FirstOrDefault(o => o is UDDGOutSignal) as UDDGOutSignal;
                    if (outElem != null)
                    {
                        var outElemIn = schema.Circuit.GetLinkedElem(0, outElem.ID);
                        if (outElemIn != null)
                        {
                            // An operator feeding the output is built first, so the output link
                            // below finds its section already in the map.
                            if (outElemIn.IsOperator) CreateElementSection(schema, outElemIn);
                            // The output names an element pin; a constant or a signal without a
                            // discrete part has none.
                            var outLink = CreateInputLink(schema, outElem.ID, 0);
                            if (outLink.Type != eLinkType.ElementPin)
                                throw new Exception(Helper.Fill("Unsupported UDDG-element '{0}' for native translation", outElemIn));
                            this.Result.AddOutput(schema.Id, outLink.Pin);
                            // The limit is checked after each schema. The elements of the schema
                            // that crosses it are already in Result when this throws.
                            if (this.Result.IsMaxElementsExceeded)
                            {
                                throw new Exception("Maximum number of elements exceeded");
                            }
                        }
                    }
                }
            }
        }

        // static

        public static CM15UddgSettings FromSyrafenDb(Dictionary<int, byte[]> schemaId_x_syrafenSchemeBytes, eCM15RecloserType rcType)
        {
            // The settings are built with version 1, where ToSettings passes objVer.
            var converter = new CM15UddgDataConverter(rcType);
            converter.Result = new CM15UddgSettings(1);

            // Schemas are added in dictionary enumeration order, and entries whose bytes parse to
            // null are skipped.
            foreach (var item in schemaId_x_syrafenSchemeBytes)
            {
                var schema = UDDGConverterBase.SyrafenDBToSoftScheme(item.Value);

                if (schema != null)
                {
                    schema.Id = (byte)(item.Key - 1);  //КНТ15 нумерует схемы от 1-64, а в УДДГ это поле от 0-63
                    
                    converter.AddSchema(schema);
                }
            }
            return converter.Result;
        }

        /// <summary>
        /// Takes already parsed schemas and keeps their ids, versioning the settings with objVer.
        /// Null entries are skipped.
        /// </summary>
        public static CM15UddgSettings ToSettings(UDDGData data, eCM15RecloserType rcType, int objVer)
        {
            var converter = new CM15UddgDataConverter(rcType);
            converter.Result = new CM15UddgSettings(objVer);

            foreach (var schema in data.Schemes)
            {
                if (schema != null)
                {
                    converter.AddSchema(schema);
                }
            }
            return converter.Result;
        }
    }
}

/*
 * Converts CM15 device logic settings into UDDG data by building one circuit per schema output,
 * walking the device's element graph backwards from the output toward the incoming signals.
 * ToUDDGData drives a single converter instance through all outputs. For each output,
 * CreateCircuit resets the shared state (_circuit, the ID counter and the device-to-circuit ID
 * map), places the output signal and calls ParseElementLink, which dispatches on the device
 * element type to builders for gates, delays, comparators and triggers. Each builder adds its
 * element to the left of the element it feeds, links its output there and resolves its own inputs
 * through InputLink. InputLink either attaches incoming signals or recurses back into
 * ParseElementLink. The ID map lets a device element reached by a second path, or by a loop, reuse
 * the circuit element already built for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBDETO.CM15.Structs.Settings.UDDG;
using OBDETO.Data;
using OBDETO.Data.UDDG;
using MellaVan.Data;
using MellaVan.Data.Dto;
using MellaVan.Data.DAL;
using CYDENOR.Common;

namespace OBDETO.CM15.Settings.UDDG
{

    //-------------------------- CM15UddgSettingsConverter ----------------------

    internal sealed partial class CM15UddgSettingsConverter : UDDGConverterBase
    {
        /// <summary>
        /// Device settings being converted: GetElement looks up device elements by their byte id,
        /// and the schema outputs and schema names are read from here.
        /// </summary>
        private readonly CM15UddgSettings _stngs;
        /// <summary>
        /// Maps a device element id to the circuit element ID built for it. NewElementId fills it
        /// and CreateCircuit clears it for each circuit. InputLink uses it to link to an existing
        /// element instead of building a second copy, and Delay re-points entries when it absorbs
        /// an inversion gate.
        /// </summary>
        private readonly Dictionary<byte, uint> _fwElemId_x_CircuitElemId;
        /// <summary>
        /// Holds the next ID to hand out: NewElementId returns it and then increments it.
        /// CreateCircuit starts it at 1000, so the output signal gets 1000 and the first element
        /// built gets 1001.
        /// </summary>
        private uint _lastElementID;  // фигурал. ID последнего элемента очередного circuit'а
        /// <summary>
        /// Circuit being built. CreateCircuit replaces it for every schema output, so all builders
        /// write into whichever circuit was created last.
        /// </summary>
        private UDDGCircuit _circuit;  // текущий circuit

        //-------------------------------

        private CM15UddgSettingsConverter(CM15UddgSettings stngs)
        {
            _stngs = stngs;
            _fwElemId_x_CircuitElemId = new Dictionary<byte, uint>();
        }

        // Returns element id to be inserted to the current ._circuit
        private uint NewElementId(ElemSection fwElem)
        {
            // Returns the counter's current value and then advances it, so IDs within one circuit
            // are consecutive. Passing null gives an ID with no map entry, which is used for
            // signals that have no device element. A device id seen again overwrites its earlier
            // entry.
            uint res = _lastElementID;
            if (fwElem != null)
                _fwElemId_x_CircuitElemId[fwElem.Id] = res;
            ++_lastElementID;
            return res;
        }
        
        //-------------------------------

        // lastElem - уже добавленный в UDDG-circuit, подлежащий включению в него элемент, которому соответствует
        // fwElemId - elem_id из устройства
        private void InputLink(ElemInputLink inp, UDDGElement lastElem, byte lastElemInputIdx)
        {
            // Attaches one device input link to input lastElemInputIdx of lastElem. Constants and
            // incoming signals become UDDGInSignal elements. An element link either reuses the
            // circuit element already built for that device element or recurses into
            // ParseElementLink. Link types outside the listed cases add nothing.
            switch (inp.Type)
            {
                case eLinkType.eltConst:
                case eLinkType.eltInputSignal:
                case eLinkType.eltInputSignalValid:
                {
                    // Constants, like signals, are looked up among the CM15 incoming-signal nodes.
                    // Only nodes with a LastUDDGSignalId qualify, because that value becomes the
                    // circuit signal id.
                    StructTree insigs = StructTreeCache.GetIncomingSignalsTree(eDevSeries.CM15);
                    StructTreeNode node = null;
                    if (inp.Type == eLinkType.eltConst)
                    {
                        string alias;
                        // Only words 0 and 1 are accepted: 0 selects the node aliased False and 1
                        // selects True, and any other word throws.
                        if (inp.Word == 0)
                            alias = "False";
                        else if (inp.Word == 1)
                            alias = "True";
                        else throw new Exception(Helper.Fill("Unexpected const value={0}", inp.Word));
                        node = insigs.Nodes.FirstOrDefault(o => o.LastUDDGSignalId != null && o.Alias == alias);
                    }
                    else if (inp.Type == eLinkType.eltInputSignal)
                    {
                        // A plain input signal matches on iLastDS equal to the link word with VT
                        // null or 6. The validity variant below matches the same index with VT 17,
                        // so one device signal index can resolve to two different nodes.
                        node = insigs.Nodes.FirstOrDefault(o => o.LastUDDGSignalId != null && o.iLastDS == inp.Word &&
                            (o.VT == null || o.VT == 6));
                    }
                    else if (inp.Type == eLinkType.eltInputSignalValid)
                    {
                        node = insigs.Nodes.FirstOrDefault(o => o.LastUDDGSignalId != null && o.iLastDS == inp.Word && o.VT == 17);
                    }

                    if (node != null)
                    {
                        // An in-signal already in the circuit with the same signal id is reused,
                        // so a signal feeding several inputs appears once with several links.
                        // Otherwise a new one is placed 100 left of lastElem at Y 500, with an ID
                        // that has no map entry.
                        UDDGInSignal insig = _circuit.Elements.FirstOrDefault(
                            o => o is UDDGInSignal && (long)((UDDGInSignal) o).SignalId == node.LastUDDGSignalId.Value) as
                            UDDGInSignal;
                        if (insig == null)
                        {
                            int? uddgSigId = node.LastUDDGSignalId;
                            insig = new UDDGInSignal((uint) uddgSigId.Value,
                                NewElementId(null), lastElem.X - 100, 500);
                            _circuit.Elements.Add(insig);
                        }
                        // Links port 0 of the signal to input lastElemInputIdx of lastElem. A
                        // missing node throws, naming the link type and word.
                        _circuit.Links.Add(new UDDGLink(insig.ID, lastElem.ID, 0, lastElemInputIdx));
                    }
                    else throw new Exception(Helper.Fill("Incoming signal index {0}={1} was not found",
                        inp.Type, inp.Word));
                    break;
                }
                case eLinkType.eltElement:
                {
                    uint elemId = 0;
                    // A device element already built in this circuit, reached earlier by another
                    // path or even being lastElem itself, is linked to directly rather than
                    // converted again. An unmapped one is built by recursing into
                    // ParseElementLink.
                    if (_fwElemId_x_CircuitElemId.TryGetValue(inp.Pin.ElemId, out elemId))
                    {
                        UDDGElement srcLnkElem = _circuit.Elements.First(o => o.ID == elemId);
                        if (srcLnkElem is UDDGTrigger)
                        {
                            UDDGTrigger trigger = srcLnkElem as UDDGTrigger;

                            // A trigger starts with a single output of the type first requested.
                            // When the opposite output is requested now, OutFlags is set to 1. If
                            // the existing output is the inverse one, every link on its port is
                            // first moved up one port number.
                            if (inp.Pin.OutputNo == 1 && trigger.Outputs.Length == 1 && trigger.Outputs[0].Type == eContactTypes.Direct)
                            {
                                trigger.OutFlags = 1;
                            }
                            else if (inp.Pin.OutputNo == 0 && trigger.Outputs.Length == 1 && trigger.Outputs[0].Type == eContactTypes.Inverse)
                            {
                                int portNo = trigger.GetOutputPortNo(eContactTypes.Inverse);

                                foreach (UDDGLink lnk in _circuit.Links.Where(o => o.BeginID == trigger.ID && o.BeginPortNum == portNo))
                                {
                                    lnk.BeginPortNum++;
                                }
                                foreach (UDDGLink lnk in _circuit.Links.Where(o => o.EndID == trigger.ID && o.EndPortNum == portNo))
                                {
                                    lnk.EndPortNum++;
                                }
                                trigger.OutFlags = 1;
                            }
                        }

                        // Output port of the source: for an operator it is the port of its Direct
                        // output when device output 0 is wanted, and of its Inverse output for
                        // output 1. An in-signal, like any other element type, uses port 0.
                        byte lastElemInputPortNo = 0;
                        if (srcLnkElem is UDDGOperator)
                        {
                            lastElemInputPortNo = (byte)
                                (srcLnkElem as UDDGOperator).GetOutputPortNo(inp.Pin.OutputNo == 0 ?
                                eContactTypes.Direct : eContactTypes.Inverse);
                        }
                        else if (srcLnkElem is UDDGInSignal)
                        {
                            lastElemInputPortNo = 0;
                        }
                        // For a link from lastElem to itself, the two port arguments are passed in
                        // the opposite order to the other branch.
                        if (srcLnkElem.ID == lastElem.ID)
                        {
                            _circuit.Links.Add(new UDDGLink(srcLnkElem.ID, lastElem.ID,
                                lastElemInputIdx, lastElemInputPortNo));
                        }
                        else
                        {
                            _circuit.Links.Add(new UDDGLink(srcLnkElem.ID, lastElem.ID,
                                lastElemInputPortNo, lastElemInputIdx));
                        }
                    }
                    else
                        ParseElementLink(inp.Pin.ElemId, inp.Pin.OutputNo, lastElem, lastElemInputIdx);
                    break;
                }
            }
        }

        //-------------------------------

        private void LogicGate(eUDDGGates type, eContactTypes outputType, ElemSection fwElem, UDDGElement lastElem, byte lastElemInputIdx)
        {
            // Builds a gate with one input per device input link, links its output to lastElem,
            // then resolves each input in order. Because the gate is added and mapped before its
            // sources are parsed, a source that refers back to this device element finds it
            // through the map instead of recursing again.
            UDDGLogicGate gate = new UDDGLogicGate();
            gate.Type = type;
            gate.Output = outputType;
            byte inputCnt = (byte)fwElem.InputLinks.Length;
            gate.ID = NewElementId(fwElem);
            gate.SetInputCount(inputCnt);
            gate.X = lastElem.X - 100;
            _circuit.Elements.Add(gate);
            // The gate's output port is numbered after its inputCnt input ports (0 to inputCnt-1),
            // so a three-input AND feeds lastElem from port 3.
            _circuit.Links.Add(new UDDGLink(gate.ID, lastElem.ID, inputCnt, lastElemInputIdx));
            byte inputNum = 0;
            foreach (ElemInputLink inp in fwElem.InputLinks)
            {
                InputLink(inp, gate, inputNum);
                ++inputNum;
            }
        }

        private void LogicGate(eUDDGGates type, bool inverseOutput, ElemSection fwElem, UDDGElement lastElem, byte lastElemInputIdx)
        {
            // Converts the device's output choice to a contact type: true gives an inverse output
            // and false a direct one.
            LogicGate(type, inverseOutput ? eContactTypes.Inverse : eContactTypes.Direct,
                fwElem, lastElem, lastElemInputIdx);
        }

        private void Delay(ElemSection fwElem, byte fwElemOutputIdx, UDDGElement lastElem, byte lastFwElemInputIdx)
        {
            // Builds a delay fed by device input 0; device output 1 selects an inverse output.
            UDDGDelay delay = new UDDGDelay();
            delay.Output = fwElemOutputIdx == 1 ? eContactTypes.Inverse : eContactTypes.Direct;
            delay.ID = NewElementId(fwElem);
            delay.X = lastElem.X - 100;
            // Inputs 1 and 2 are parameters rather than signals. They are converted to seconds for
            // the delay and reset times and are never passed to InputLink, so the device element
            // needs at least three input links.
            delay.DelayTime = fwElem.InputLinks[1].SecondsFromU32();
            delay.ResetTime = fwElem.InputLinks[2].SecondsFromU32();
            _circuit.Elements.Add(delay);

            // See CM15UddgDataConverter.UddgDelay:
            // The inversed output (case 1) of the delay element is represented by inverting logic after the delay element
            if (lastElem is UDDGLogicGate && (lastElem as UDDGLogicGate).Type == eUDDGGates.Inverse &&
                delay.Output == eContactTypes.Direct)
            {
                delay.Output = eContactTypes.Inverse;
                _circuit.Elements.Remove(lastElem);  // remove inversion after delay element

                // The gate's existing outgoing link, fetched by port 1 (the same port number the
                // else branch uses for the delay's output), is re-pointed to the delay at
                // whichever end held the gate. The delay thus takes the gate's place without a new
                // link.
                UDDGLink outLnk = _circuit.GetLink(1, lastElem.ID);
                if (outLnk.BeginID == lastElem.ID)
                    outLnk.BeginID = delay.ID;
                else outLnk.EndID = delay.ID;
                // Device ids that mapped to the removed gate now map to the delay, so later
                // references to the inverting device element link to an element still in the
                // circuit. ToList copies the keys first because the dictionary is written inside
                // the loop.
                foreach (byte key in _fwElemId_x_CircuitElemId.Where(o => o.Value == lastElem.ID).Select(o => o.Key).ToList())
                    _fwElemId_x_CircuitElemId[key] = delay.ID;
            }
            else
            {
                // Otherwise the delay's output, port 1 after its single input port 0, feeds input
                // lastFwElemInputIdx of lastElem.
                _circuit.Links.Add(new UDDGLink(delay.ID, lastElem.ID, 1, lastFwElemInputIdx));
            }
            
            // The signal input is resolved last, after the delay is placed and linked, so its
            // source is positioned relative to the delay.
            InputLink(fwElem.InputLinks[0], delay, 0);
        }

        // 27.02.2017
        private void Comparator(ElemSection fwElem, byte fwElemOutputIdx, UDDGElement lastElem, byte lastFwElemInputIdx)
        {
            // Интерпретирую comparator(InputLink1, InputLink2) как: InputLink1 = InputLink2
            ElemInputLink inp1 = fwElem.InputLinks[0];
            ElemInputLink inp2 = fwElem.InputLinks[1];

            // A comparator is only accepted as input signal versus constant, and is drawn as the
            // single incoming signal whose iLastDS and iLastDP equal the two words. Any other
            // input combination throws.
            if (inp1.Type == eLinkType.eltInputSignal)
            {
                if (inp2.Type == eLinkType.eltConst)
                {
                    StructTree insigs = StructTreeCache.GetIncomingSignalsTree(eDevSeries.CM15);
                    // Matching uses the same VT rule as plain input signals. For example, input
                    // word 5 compared with constant 2 selects the node with iLastDS 5 and iLastDP
                    // 2.
                    StructTreeNode node = insigs.Nodes.FirstOrDefault(
                        o => o.LastUDDGSignalId != null && o.iLastDS == inp1.Word &&
                        o.iLastDP == inp2.Word && (o.VT == null || o.VT == 6));
                    if (node != null)
                    {
                        // Unlike InputLink, no existing in-signal is reused, so each comparator
                        // gets its own. That in-signal is mapped to the comparator's device id, so
                        // other references to the comparator reach it through the map.
                        UDDGInSignal insig = new UDDGInSignal((uint)node.LastUDDGSignalId.Value,
                            NewElementId(fwElem), lastElem.X - 100, 500);
                        _circuit.Elements.Add(insig);
                        _circuit.Links.Add(new UDDGLink(insig.ID, lastElem.ID, 0, lastFwElemInputIdx));
                        return;
                    }

                    throw new Exception(Helper.Fill("Comparator incoming signal {0}={1} was not found",
                        inp1.Word, inp2.Word));
                }
                else throw new Exception(Helper.Fill("Unsupported Comparator Input2 type={0}, must be a {1}",
                    inp2.Type, eLinkType.eltConst));
            }
            else throw new Exception(Helper.Fill("Unsupported Comparator Input1 type={0}, must be a {1}",
                inp1.Type, eLinkType.eltInputSignal));
        }

        private void AddTriggerInput(UDDGTrigger trigger, TrigInpGrp group, eContactTypes inputType)
        {
            // Makes room for one more input in a group. A trigger's output ports are numbered
            // after its InputCount inputs, so every link already on an output port moves up by one
            // before the input is added. Outputs are walked from the highest port down so that a
            // link just moved to port p+1 is not matched again. For example, with InputCount 2 and
            // two outputs, links on port 3 go to 4 first, then links on port 2 go to 3.
            for (int i = trigger.Outputs.Length - 1; i >= 0; i--)
            {
                byte outputPortNo = (byte) (trigger.InputCount + i);
                // Links on output ports can already exist here when a source parsed for an earlier
                // input referred back to the trigger through the map.
                foreach (UDDGLink lnk in _circuit.Links.Where(
                o => o.BeginID == trigger.ID && o.BeginPortNum == outputPortNo))
                {
                    lnk.BeginPortNum++;
                }
                foreach (UDDGLink lnk in _circuit.Links.Where(
                    o => o.EndID == trigger.ID && o.EndPortNum == outputPortNo))
                {
                    lnk.EndPortNum++;
                }
            }
            group.AddInput(inputType);
        }

        // Builds the trigger's input groups from the device's D, C, S and R input links
        private void ParseEquivalentCircuit(UDDGTrigger trigger, ElemInputLink D_link = null, ElemInputLink C_link = null,
            ElemInputLink S_link = null, ElemInputLink R_link = null, eContactTypes? defaultInputType = null)
        {
            // Groups are handled in ascending enum order, so inputs are added group by group in a
            // fixed order whatever the argument order. A group with no link is skipped after
            // GetGroup is called for it.
            Dictionary<eInputGroups, ElemInputLink> groupLinks = new Dictionary<eInputGroups, ElemInputLink>();
            groupLinks.Add(eInputGroups.D, D_link);
            groupLinks.Add(eInputGroups.C, C_link);
            groupLinks.Add(eInputGroups.S, S_link);
            groupLinks.Add(eInputGroups.R, R_link);

            foreach (eInputGroups grpType in groupLinks.Keys.OrderBy(o => (int)o))
            {
                ElemInputLink grpLink = groupLinks[grpType];
                TrigInpGrp group = trigger.GetGroup(grpType);
                if (grpLink == null)
                    continue;

                ElemInputLink inputLink = grpLink;
                byte inputIdx = 0;
                eContactTypes inputType;
                // The clock group always takes Rising inputs. Other groups take defaultInputType
                // when it is given (RStrigger passes Rising) and Direct otherwise.
                if (grpType == eInputGroups.C)
                    inputType = eContactTypes.Rising;
                else if (defaultInputType.HasValue)
                    inputType = defaultInputType.Value;
                else inputType = eContactTypes.Direct;

                // When the link comes from another device element, some element kinds are not
                // built as circuit elements but are folded into the trigger's inputs, each kind
                // setting its own contact type.
                if (grpLink.Type == eLinkType.eltElement)
                {
                    ElemSection srcElem = _stngs.GetElement(grpLink.Pin.ElemId);
                    if (srcElem.Type >= eElemType.etOR && srcElem.Type <= eElemType.etOR_8)
                    {
                        // OR before the trigger: each of its inputs becomes a separate input of the group
                        bool added = false;
                        for (byte j = 0; j < srcElem.InputLinks.Length; j++)
                        {
                            ElemInputLink orInput = srcElem.InputLinks[j];
                            if (orInput.Type == eLinkType.eltElement)
                            {
                                ElemSection orInputElem = _stngs.GetElement(orInput.Pin.ElemId);
                                eContactTypes? orInputType = null;
                                // An inverted AND output feeding the OR gives Inverse inputs, and
                                // a rising or falling element gives inputs of that edge type. Each
                                // input of that element then becomes its own trigger input, so an
                                // OR of two two-input rising elements adds four Rising inputs.
                                if (orInputElem.Type >= eElemType.etAND_1 && orInputElem.Type <= eElemType.etAND_8 &&
                                    orInput.Pin.OutputNo == 1)
                                    orInputType = eContactTypes.Inverse;
                                else if (orInputElem.Type >= eElemType.etRising_1 && orInputElem.Type <= eElemType.etRising_8)
                                    orInputType = eContactTypes.Rising;
                                else if (orInputElem.Type >= eElemType.etFalling_1 && orInputElem.Type <= eElemType.etFalling_8)
                                    orInputType = eContactTypes.Falling;

                                if (orInputType.HasValue)
                                {
                                    foreach (ElemInputLink subInput in orInputElem.InputLinks)
                                    {
                                        AddTriggerInput(trigger, group, orInputType.Value);
                                        InputLink(subInput, trigger, (byte)trigger.GetInputPortNo(grpType, inputIdx));
                                        inputIdx++;
                                    }
                                    added = true;
                                    continue;
                                }
                            }
                            // Any other OR input becomes a Direct input of the group, except in
                            // the clock group, where it is skipped. If no input of the OR was
                            // added, the OR falls through and is handled as one input below.
                            if (grpType != eInputGroups.C)
                            {
                                AddTriggerInput(trigger, group, eContactTypes.Direct);
                                InputLink(orInput, trigger, (byte)trigger.GetInputPortNo(grpType, inputIdx));
                                inputIdx++;
                                added = true;
                            }
                        }
                        if (added)
                            continue;
                    }
                    else if (srcElem.Type >= eElemType.etRising && srcElem.Type <= eElemType.etRising_8)
                    {
                        // Each input of a rising element, and below of a falling element, becomes
                        // a separate edge input of the group.
                        for (byte j = 0; j < srcElem.InputLinks.Length; j++)
                        {
                            AddTriggerInput(trigger, group, eContactTypes.Rising);
                            InputLink(srcElem.InputLinks[j], trigger, (byte)trigger.GetInputPortNo(grpType, inputIdx));
                            inputIdx++;
                        }
                        continue;
                    }
                    else if (srcElem.Type >= eElemType.etFalling && srcElem.Type <= eElemType.etFalling_8)
                    {
                        for (byte j = 0; j < srcElem.InputLinks.Length; j++)
                        {
                            AddTriggerInput(trigger, group, eContactTypes.Falling);
                            InputLink(srcElem.InputLinks[j], trigger, (byte)trigger.GetInputPortNo(grpType, inputIdx));
                            inputIdx++;
                        }
                        continue;
                    }

                    // An inverted one-input AND or OR becomes an Inverse input on its own source,
                    // and a one-input edge element becomes an edge input. In each case the element
                    // itself is skipped and its input link is followed instead; for the clock
                    // group this replaces the Rising default.
                    if (srcElem.Type == eElemType.etAND_1 && grpLink.Pin.OutputNo == 1 ||
                        srcElem.Type == eElemType.etOR_1 && grpLink.Pin.OutputNo == 1)
                    {
                        inputType = eContactTypes.Inverse;
                        inputLink = srcElem.InputLinks[0];
                    }
                    else if (srcElem.Type == eElemType.etRising_1)
                    {
                        inputType = eContactTypes.Rising;
                        inputLink = srcElem.InputLinks[0];
                    }
                    else if (srcElem.Type == eElemType.etFalling_1)
                    {
                        inputType = eContactTypes.Falling;
                        inputLink = srcElem.InputLinks[0];
                    }
                }

                // The input is added before linking, so GetInputPortNo names a port that already
                // exists. On this path inputIdx is still 0, because nothing else was added for
                // this group.
                AddTriggerInput(trigger, group, inputType);
                InputLink(inputLink, trigger, (byte)trigger.GetInputPortNo(grpType, inputIdx));
            }
        }
        
        // fixup трактовки входов группы, т.к. парсер рассчитывает, что тригер имеет группу одиночных(Trigger)
        // входов.
        private static void FixupRSInpGroup(TrigInpGrp grp)
        {
            // A group left with exactly one Direct input is switched to Rising. Groups with
            // several inputs or another type are left unchanged, and a null group is ignored.
            if (grp != null && grp.Count == 1 && grp.Inputs[0].Type == eContactTypes.Direct)
                grp.Inputs[0].Type = eContactTypes.Rising;
        }

        private void FixupRSTrigger(UDDGTrigger trigger, CM15UddgDataConverter.eRStriggerEquivalentKind kind)
        {
            // Both groups are fixed for the direct/direct kind, only R for
            // R_direct0inverse0_Srising0falling0 and only S for
            // R_rising0falling0_Sdirect0inverse0. Common and any other kind keep their inputs.
            if (kind == CM15UddgDataConverter.eRStriggerEquivalentKind.R_direct0inverse0_Sdirect0inverse0)
            {
                FixupRSInpGroup(trigger.S);
                FixupRSInpGroup(trigger.R);
            }
            else if (kind == CM15UddgDataConverter.eRStriggerEquivalentKind.R_direct0inverse0_Srising0falling0)
            {
                FixupRSInpGroup(trigger.R);
            }
            else if (kind == CM15UddgDataConverter.eRStriggerEquivalentKind.R_rising0falling0_Sdirect0inverse0)
            {
                FixupRSInpGroup(trigger.S);
            }
        }

        private void RStrigger(ElemSection fwElem, byte fwElemOutputIdx, UDDGElement lastElem, byte lastFwElemInputIdx)
        {
            // Requires exactly two device input links, taken as S (index 0) and R (index 1); any
            // other count throws.
            if (fwElem.InputLinks.Length == 2)
            {
                UDDGTrigger src = new UDDGTrigger();
                src.Type = eTriggerTypes.RS;
                src.Outputs[0].Type = fwElemOutputIdx == 1 ? eContactTypes.Inverse : eContactTypes.Direct;
                src.ID = NewElementId(fwElem);
                src.X = lastElem.X - 100;
                _circuit.Elements.Add(src);

                // After parsing, a group whose only input ended up Direct, such as a single plain
                // OR input in S, is turned into Rising by the fixup.
                ParseEquivalentCircuit(src, S_link: fwElem.InputLinks[0], R_link: fwElem.InputLinks[1],
                    defaultInputType: eContactTypes.Rising);
                FixupRSTrigger(src, CM15UddgDataConverter.eRStriggerEquivalentKind.R_direct0inverse0_Sdirect0inverse0);

                // The output link is added only after all inputs exist, so its port src.InputCount
                // is final and AddTriggerInput never has to shift it.
                _circuit.Links.Add(new UDDGLink(src.ID, lastElem.ID, (byte)src.InputCount, lastFwElemInputIdx));
            }
            else throw new Exception("Invalid RS-trigger native projection");
        }

        private void Dtrigger(ElemSection fwElem, byte fwElemOutputIdx, UDDGElement lastElem, byte lastFwElemInputIdx)
        {
            // Requires four device input links in the order S, D, C, R; constant inputs decide
            // which trigger kind is built.
            if (fwElem.InputLinks.Length == 4)
            {
                ElemInputLink S = fwElem.InputLinks[0];
                ElemInputLink D = fwElem.InputLinks[1];
                ElemInputLink C = fwElem.InputLinks[2];
                ElemInputLink R = fwElem.InputLinks[3];

                ElemInputLink R_link = null, S_link = null, C_link = null, D_link = null;
                CM15UddgDataConverter.eRStriggerEquivalentKind rsEqvKind =
                    CM15UddgDataConverter.eRStriggerEquivalentKind.Unknown;

                // Try to identify RS-trigger subvariant
                if (D.Type == eLinkType.eltConst && D.Word == 0 &&  // D = False
                    R.Type == eLinkType.eltConst && R.Word == 0)   // R = False
                {
                    // With D and R held False, S keeps its role and the clock input C is used as
                    // R, giving an RS trigger of kind R_direct0inverse0_Srising0falling0.
                    S_link = S;
                    R_link = C;
                    rsEqvKind = CM15UddgDataConverter.eRStriggerEquivalentKind.R_direct0inverse0_Srising0falling0;
                }
                else if (S.Type == eLinkType.eltConst && S.Word == 0 &&  // S = False
                    D.Type == eLinkType.eltConst && D.Word == 1)   // D = True
                {
                    // With S False and D True, C is used as S and R keeps its role.
                    S_link = C;
                    R_link = R;
                    rsEqvKind = CM15UddgDataConverter.eRStriggerEquivalentKind.R_rising0falling0_Sdirect0inverse0;
                }
                else if (D.Type == eLinkType.eltConst && D.Word == 0 &&  // D = False
                    C.Type == eLinkType.eltConst && C.Word == 0)   // C = False
                {
                    // With D and C False, S and R are used as they are, and the Common kind makes
                    // the fixup change nothing.
                    S_link = S;
                    R_link = R;
                    rsEqvKind = CM15UddgDataConverter.eRStriggerEquivalentKind.Common;
                }
                else
                {
                    // Otherwise each input held at constant False is dropped and the rest keep
                    // their roles; for example, S and R False with D and C driven gives DC. RS
                    // cannot come from this branch, since it needs D and C both False, a case the
                    // third branch already takes.
                    S_link = S.Type == eLinkType.eltConst && S.Word == 0 ? null : S;
                    D_link = D.Type == eLinkType.eltConst && D.Word == 0 ? null : D;
                    C_link = C.Type == eLinkType.eltConst && C.Word == 0 ? null : C;
                    R_link = R.Type == eLinkType.eltConst && R.Word == 0 ? null : R;
                }
                
                UDDGTrigger src = new UDDGTrigger();
                // The trigger is added and mapped before its inputs are parsed, so sources that
                // refer back to it reuse it.
                _circuit.Elements.Add(src);
                src.ID = NewElementId(fwElem);
                src.X = lastElem.X - 100;
                src.Outputs[0].Type = fwElemOutputIdx == 1 ? eContactTypes.Inverse : eContactTypes.Direct;

                // The kind follows from which links are present. Any other combination throws,
                // listing the present letters, for example [DS] for D and S without C.
                if (D_link == null && C_link == null && S_link != null && R_link != null)
                    src.Type = eTriggerTypes.RS;
                else if (D_link != null && C_link != null && S_link == null && R_link == null)
                    src.Type = eTriggerTypes.DC;
                else if (D_link != null && C_link != null && S_link != null && R_link == null)
                    src.Type = eTriggerTypes.DCS;
                else if (D_link != null && C_link != null && S_link == null && R_link != null)
                    src.Type = eTriggerTypes.DCR;
                else if (D_link != null && C_link != null && S_link != null && R_link != null)
                    src.Type = eTriggerTypes.DCRS;
                else throw new Exception(Helper.Fill("Unknown trigger type [{0}{1}{2}{3}]",
                    D_link != null ? "D" : "", C_link != null ? "C" : "",
                    S_link != null ? "S" : "", R_link != null ? "R" : ""));

                // No default input type is passed, so non-clock inputs start as Direct. For RS
                // only, the fixup then turns the groups chosen by the detected kind into Rising.
                ParseEquivalentCircuit(src, D_link, C_link, S_link, R_link);
                if (src.Type == eTriggerTypes.RS)
                    FixupRSTrigger(src, rsEqvKind);

                // As in RStrigger, the output link is added last, using the final input count as
                // its port.
                _circuit.Links.Add(new UDDGLink(src.ID, lastElem.ID, (byte)src.InputCount, lastFwElemInputIdx));
            }
            else throw new Exception(Helper.Fill("Invalid D-trigger native projection input count={0}, must be {1}",
                fwElem.InputLinks.Length, 4));
        }

        // fwElemId - id элемента схемы устройства
        // fwElemOutputIdx: 0,1 - номер выхода fwElemId
        // lastELem - в circuit уже добавленный элемент, который обязательно должен быть включён в новосозд. элементы
        // lastFwELem - номер входа fwElemId, которому lastELem должен быть присоединён связью
        private void ParseElementLink(byte fwElemId, byte fwElemOutputIdx, UDDGElement lastElem, byte lastFwElemInputIdx)
        {
            // Builds the circuit part for one device element output and links it to input
            // lastFwElemInputIdx of lastElem, dispatching on element type. Only outputs 0 and 1
            // exist. A type with no case below adds nothing and leaves that input unlinked.
            if (fwElemOutputIdx != 0 && fwElemOutputIdx != 1) throw new Exception("fwElemOutputIdx must be 0 or 1");
            ElemSection elem = _stngs.GetElement(fwElemId);
            switch (elem.Type)
            {
                case eElemType.etAND_1: case eElemType.etAND: case eElemType.etAND_3: case eElemType.etAND_4:
                case eElemType.etAND_5: case eElemType.etAND_6: case eElemType.etAND_7: case eElemType.etAND_8:
                    {
                        // An AND of any width becomes one And gate, with output 1 giving an
                        // inverted output.
                        LogicGate(eUDDGGates.And, fwElemOutputIdx == 1, elem, lastElem, lastFwElemInputIdx);
                        break;
                    }
                case eElemType.etOR_1:  // OR with a single input
                    {
                        // A one-input OR read at output 1 becomes an Inverse gate, which Delay can
                        // fold into a delay placed before it. At output 0 it is a plain Or gate,
                        // so inverseOutput is always false in that call.
                        if (fwElemOutputIdx == 1)
                            LogicGate(eUDDGGates.Inverse, inverseOutput: true, fwElem: elem,
                                lastElem: lastElem, lastElemInputIdx: lastFwElemInputIdx);
                        else LogicGate(eUDDGGates.Or, inverseOutput: fwElemOutputIdx == 1,
                            fwElem: elem, lastElem: lastElem, lastElemInputIdx: lastFwElemInputIdx);
                        break;
                    }
                case eElemType.etOR: case eElemType.etOR_3: case eElemType.etOR_4: case eElemType.etOR_5:
                case eElemType.etOR_6: case eElemType.etOR_7: case eElemType.etOR_8:
                    {
                        LogicGate(eUDDGGates.Or, fwElemOutputIdx == 1, elem, lastElem, lastFwElemInputIdx);
                        break;
                    }
                case eElemType.etXOR_1: case eElemType.etXOR: case eElemType.etXOR_3: case eElemType.etXOR_4:
                case eElemType.etXOR_5: case eElemType.etXOR_6: case eElemType.etXOR_7: case eElemType.etXOR_8:
                    {
                        LogicGate(eUDDGGates.Xor, fwElemOutputIdx == 1, elem, lastElem, lastFwElemInputIdx);
                        break;
                    }
                case eElemType.etFalling_1: case eElemType.etFalling: case eElemType.etFalling_3: case eElemType.etFalling_4:
                case eElemType.etFalling_5: case eElemType.etFalling_6: case eElemType.etFalling_7: case eElemType.etFalling_8:
                {
                    // Edge elements are handled only as trigger inputs, where
                    // ParseEquivalentCircuit follows their input links without calling this
                    // method. Reaching one here throws.
                    throw new Exception(Helper.Fill("Unexpected element type={0}, fwElemId={1}", elem.Type, elem.Id));
                }
                case eElemType.etRising_1: case eElemType.etRising: case eElemType.etRising_3: case eElemType.etRising_4:
                case eElemType.etRising_5: case eElemType.etRising_6: case eElemType.etRising_7: case eElemType.etRising_8:
                {
                    throw new Exception(Helper.Fill("Unexpected element type={0}, fwElemId={1}", elem.Type, elem.Id));
                }
                case eElemType.etRelay: case eElemType.etRelay_Direct0Inverse0: 
                case eElemType.etRelay_Rising0Falling0: case eElemType.etRXD:
                {
                    // Relays and etRXD are passed on without the output index.
                    Relay(elem, lastElem, lastFwElemInputIdx);
                    break;
                }
                case eElemType.etDelay:
                {
                    Delay(elem, fwElemOutputIdx, lastElem, lastFwElemInputIdx);
                    break;
                }
                case eElemType.etComparator:
                {
                    Comparator(elem, fwElemOutputIdx, lastElem, lastFwElemInputIdx);
                    break;
                }
                case eElemType.etRS_Trigger:
                {
                    RStrigger(elem, fwElemOutputIdx, lastElem, lastFwElemInputIdx);
                    break;
                }
                case eElemType.etD_Trigger:
                {
                    Dtrigger(elem, fwElemOutputIdx, lastElem, lastFwElemInputIdx);
                    break;
                }
            }
        }

        // Создаёт схему устройства
        private UDDGCircuit CreateCircuit(SchemaOutput schemaOut)
        {
            // Per-circuit state is reset here: IDs restart at 1000 and the device-id map is
            // emptied, so IDs and element reuse never cross schemas.
            _lastElementID = 1000;
            _fwElemId_x_CircuitElemId.Clear();
            _circuit = UDDGCircuit.Create();

            // The output signal takes ID 1000 with no map entry and sits at X 1000, Y 500. Each
            // element built behind it goes 100 further left, for example a gate at X 900 and its
            // in-signal at X 800.
            UDDGOutSignal outsig = new UDDGOutSignal(NewElementId(null), 1000, 500);
            _circuit.Elements.Add(outsig);
            // Building starts from the device element and output named by the schema output, feeds
            // input 0 of the output signal, and recurses from there toward the incoming signals.
            ParseElementLink(schemaOut.ElemId, schemaOut.ElemOutputNo, outsig, 0);
            return _circuit;
        }

        public static UDDGData ToUDDGData(CM15UddgSettings stngs, Version fwVer)
        {
            UDDGData res = new UDDGData();

            // создать UDDG-schema для каждого SchemaOutput
            CM15UddgSettingsConverter c = new CM15UddgSettingsConverter(stngs);
            // One converter instance serves all schema outputs, and CreateCircuit resets its state
            // for each, so the schemas are built one after another.
            foreach (SchemaOutput schemaOut in stngs.SchemaOutputs)
            {
                UDDGSchema sch = new UDDGSchema();
                sch.Id = schemaOut.SchemaId;
                sch.Name = stngs.GetSchemaName(schemaOut.SchemaId);
                // The schema keeps the circuit object that was in _circuit. The next CreateCircuit
                // replaces that field with a new circuit, so each schema holds its own circuit,
                // which is routed before the schema is added.
                sch.Circuit = c.CreateCircuit(schemaOut);
                UddgCircuitRouter.Process(sch.Circuit);
                res.AddScheme(sch);
            }

            // fwVer - игнорится
            return res;
        }
    }

}

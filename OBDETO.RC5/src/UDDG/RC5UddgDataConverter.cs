/*
 * Converts a UDDG diagram model (schemes, each a circuit of elements joined by links) into an
 * RC5UddgSettings block of RC5Val entries. ToSettings makes a one-shot converter whose Convert
 * resets the shared element counter, user-data byte count and result, then runs ConvertSchema on
 * each scheme in turn. ConvertSchema orders a circuit's elements by their distance back from the
 * output signal and gives each operator a global settings index. It then emits them through
 * AddElem, whose per-type helpers build operands first and then write each operand's link geometry
 * with Add_Operand. Add_Schema finally writes the scheme's header, its element index list and the
 * output geometry. Operand subtypes read the StngsIdx of linked operators, so indices must be
 * assigned before any operand is built.
 */
using TEL = CYDENOR;
namespace OBDETO.RC5.UDDG
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using OBDETO.Data;
    using OBDETO.Data.UDDG;
    using OBDETO.RC5.Enums;
    using MellaVan.Data.DAL;
    using MellaVan.Data.Dto;
    using CYDENOR.Common;

    internal sealed class RC5UddgDataConverter : UDDGConverterBase
    {
        public const int UDDG_SCHEMA_NUM = 40;
        /// <summary>
        /// Convert rejects data whose GetElementCount, taken over all schemes together, is above
        /// 256.
        /// </summary>
        private const int UDDG_MAX_ELEMENTS_NUM = 0x100;
        private const int UDDG_GROUP_NUM = 4;
        /// <summary>
        /// 0xe000 is 57344 bytes; at 4 bytes per user-data value this allows 14336 values across
        /// all schemes of one conversion.
        /// </summary>
        private const int UDDG_MAX_USERDATA_SIZE = 0xe000;

        /// <summary>
        /// Created by Convert, filled by every Add_ method and handed back by ToSettings.
        /// </summary>
        private RC5UddgSettings Result;
        /// <summary>
        /// Next global element index. It is not reset between schemes, so numbering runs on: if the
        /// first scheme used 0 to 2, the second scheme's first operator gets 3.
        /// </summary>
        private ushort CurElemIdx;
        /// <summary>
        /// Running byte total of all user-data values, 4 bytes each, checked once after every
        /// scheme is converted.
        /// </summary>
        private uint UserDataSize;

        /// <summary>
        /// Private, so instances come only from ToSettings and each serves a single conversion.
        /// </summary>
        private RC5UddgDataConverter()
        {
        }

        private static void AddData(List<RC5Val> list, int ds, int val)
        {
            list.Add(RC5Val.Create(ds, val));
        }

        private static void AddDoubleData(List<RC5Val> list, int ds, double val, int mult)
        {
            // Scales, rounds to one decimal place, then the int cast truncates. Example: 2.5 with
            // mult 100 gives 250; 0.123 with mult 100 gives 12.3, which is stored as 12.
            int newVal = (int)Math.Round((double)(val * mult), 1);
            AddData(list, ds, newVal);
        }

        private static void AddDoubleData(List<RC5Val> list, int ds, double uiVal, StructTreeNode signalNode, Version fwVer)
        {
            // The value is converted through the signal node's value type and firmware-specific
            // scale instead of a fixed multiplier.
            RC5Val val = RC5Val.CreateFromUIVal(uiVal, signalNode.VT.Value, signalNode.GetScale(fwVer), null, ds, 0);
            list.Add(val);
        }

        /// <summary>
        /// Every value written here adds 4 bytes to UserDataSize; values written with plain AddData
        /// are not counted.
        /// </summary>
        private void AddUserData(List<RC5Val> list, int ds, int val)
        {
            AddData(list, ds, val);
            UserDataSize += 4U;
        }

        private void AddUserData(List<RC5Val> list, int ds, uint val)
        {
            // The cast keeps the same 32 bits, so IDs above int.MaxValue are stored as negative
            // ints.
            AddUserData(list, ds, (int)val);
        }

        private bool ValidateUserDataSize(Version fwVer)
        {
            // The total from all schemes is compared here; going over the limit throws rather than
            // returning false.
            int maxSize = UDDG_MAX_USERDATA_SIZE;
            if (UserDataSize > maxSize)
            {
                throw new Exception("Maximum user data size for this firmware version exceeded");
            }
            return true;
        }

        /// <summary>
        /// Any non-operator counts as Contact. Operator subclasses are tested in order, and an
        /// operator of any other class throws.
        /// </summary>
        private static CStngsUDDG_oprdTypes GetOprndType(UDDGElement elem)
        {
            if (!elem.IsOperator)
            {
                return CStngsUDDG_oprdTypes.Contact;
            }

            if (elem is UDDGLogicGate)
            {
                return CStngsUDDG_oprdTypes.LogicGate;
            }

            if (elem is UDDGDelay)
            {
                return CStngsUDDG_oprdTypes.Delay;
            }

            if (elem is UDDGRelay)
            {
                return CStngsUDDG_oprdTypes.Relay;
            }

            if (elem is UDDGTrigger)
            {
                return CStngsUDDG_oprdTypes.Trigger;
            }

            throw new Exception("Unknown element type");
        }

        /// <summary>
        /// For an operator the subtype is the settings index that ConvertSchema assigns, so it must
        /// already be set. For an input signal it is the iLastDS of the signal's node.
        /// </summary>
        private static int GetOprndSubType(UDDGElement elem)
        {
            if (elem.IsOperator)
            {
                return elem.StngsIdx;
            }
            else
            {
                UDDGInSignal inSig = elem.To<UDDGInSignal>();
                StructTreeNode node = StructTreeCache.GetIncomingSignalNode(eDevSeries.RC5, inSig.SignalId, true);
                return node.iLastDS.Value;
            }
        }

        /// <summary>
        /// Gives the value that marks which output or data point of the linked source feeds this
        /// port.
        /// </summary>
        private static int GetLinkedOprndVal(UDDGCircuit circuit, byte portNum, uint elemID)
        {
            UDDGElement tempElem = circuit.GetLinkedElem(portNum, elemID);
            if (tempElem.IsOperator)
            {
                if (tempElem is UDDGTrigger)
                {
                    var trig = (UDDGTrigger)tempElem;
                    if (trig.Outputs.Length == 2)
                    {
                        int linkPortNum = -1;
                        UDDGLink link = circuit.GetLink(portNum, elemID);

                        // The port number that belongs to the trigger depends on which end of the
                        // link this element sits at.
                        if (link.BeginID == elemID)
                        {
                            linkPortNum = link.EndPortNum;
                        }
                        else if (link.EndID == elemID)
                        {
                            linkPortNum = link.BeginPortNum;
                        }

                        // Example: with InputCount 3, a link on trigger port 4 yields 1 and a link
                        // on port 3 yields 0; any other port falls through to 0.
                        if (linkPortNum == trig.InputCount + 1)
                        {
                            return 1;
                        }
                        else if (linkPortNum == trig.InputCount)
                        {
                            return 0;
                        }
                    }
                }
                // Other operators, and triggers that do not have exactly two outputs, yield 0.
                return 0;
            }
            else
            {
                UDDGInSignal inSig = (UDDGInSignal)tempElem;
                var node = StructTreeCache.GetIncomingSignalNode(eDevSeries.RC5, inSig.SignalId, true);
                // Input signals yield the data-point number of their signal node.
                return node.iLastDP.Value;
            }
        }

        /// <summary>
        /// Writes the geometry of the link on port oprndIdx into the user data of element
        /// CurElemIdx. It must run after Result.AddElement has added that index.
        /// </summary>
        private void Add_Operand(UDDGElement elem, byte oprndIdx, UDDGCircuit circuit)
        {
            var userData = new List<RC5Val>();
            UDDGLink uLink = circuit.GetLink(oprndIdx, elem.ID);

            // DS 11 to 15 hold the link's two end IDs, its two port numbers and its point count.
            AddUserData(userData, 11, uLink.BeginID);
            AddUserData(userData, 12, uLink.EndID);
            AddUserData(userData, 13, (int)uLink.BeginPortNum);
            AddUserData(userData, 14, (int)uLink.EndPortNum);
            AddUserData(userData, 15, uLink.Points.Count);
            UDDGElement tempElem = circuit.GetLinkedElem(oprndIdx, elem.ID);
            if (tempElem is UDDGInSignal)
            {
                // When the source is an input signal, its ID and position also go to DS 16 to 18,
                // which moves the point slots three places on.
                AddUserData(userData, 16, tempElem.ID);
                AddUserData(userData, 17, tempElem.X);
                AddUserData(userData, 18, tempElem.Y);
            }
            // Each point takes two consecutive DS numbers. Example: two points from an operator go
            // to 16/17 and 18/19; from an input signal they go to 19/20 and 21/22.
            int userStngsIdx = tempElem is UDDGInSignal ? 9 : 6;
            for (int i = 0; i < uLink.PointsNum; i++)
            {
                AddUserData(userData, 10 + userStngsIdx, uLink.Points[i].X);
                AddUserData(userData, 10 + ++userStngsIdx, uLink.Points[i].Y);
                userStngsIdx++;
            }

            if (!Result.AddOperandUserData(CurElemIdx, oprndIdx, userData))
            {
                throw new Exception("AddUserData_Operand failed");
            }
        }

        /// <summary>
        /// elem is the element that receives the input. The operand describes the element linked to
        /// its port oprndIdx.
        /// </summary>
        private static RC5UddgOprd CreateOperand(byte oprndIdx, CStngsUDDG_inpTypes inpType, CStngsUDDG_logInpTypes inpAssign, UDDGElement elem, UDDGCircuit circuit)
        {
            UDDGElement tempElem = circuit.GetLinkedElem(oprndIdx, elem.ID);
            var oprnd = new RC5UddgOprd();
            oprnd.InpIdx = oprndIdx;
            oprnd.InpType = inpType;
            oprnd.InpAssign = inpAssign;
            oprnd.Type = GetOprndType(tempElem);
            oprnd.SubType = GetOprndSubType(tempElem);

            // Val is filled only when the operand reports NeedVal.
            if (oprnd.NeedVal)
            {
                oprnd.Val = GetLinkedOprndVal(circuit, oprndIdx, elem.ID);
            }

            return oprnd;
        }

        /// <summary>
        /// DS 11 to 13 hold the element's ID and position. Every element helper except
        /// Add_InputToOutput calls this.
        /// </summary>
        private void AddElementBasicUserData(List<RC5Val> vals, UDDGElement elem)
        {
            AddUserData(vals, 11, elem.ID);
            AddUserData(vals, 12, elem.X);
            AddUserData(vals, 13, elem.Y);
        }

        private void Add_Trigger(UDDGTrigger elem, UDDGCircuit circuit)
        {
            var oprnds = new List<RC5UddgOprd>();
            byte oprndIdx = 0;
            // The letters in the trigger type's name decide which input groups exist: D, C, S and
            // R.
            string type = elem.Type.ToString();

            //  D-Вход
            if (type.Contains('D'))
            {
                RC5UddgOprd dOprnd = CreateOperand(oprndIdx, elem.D.Inputs[0].Type == eContactTypes.Inverse ? CStngsUDDG_inpTypes.InvertingInput : CStngsUDDG_inpTypes.NonInvertingInput, CStngsUDDG_logInpTypes.None, elem, circuit);
                oprnds.Add(dOprnd);
                oprndIdx++;
            }
            if (type.Contains('C'))
            {
                for (ushort i = 0; i < elem.C.Count; i++)
                {
                    var cTyp = elem.C.Inputs[i].Type == eContactTypes.Inverse ? CStngsUDDG_inpTypes.InvertingInput : CStngsUDDG_inpTypes.NonInvertingInput;
                    // C inputs are marked OR, S inputs Set and R inputs Reset; each group adds
                    // Count operands in a row.
                    RC5UddgOprd cOprnd = CreateOperand(oprndIdx, cTyp, CStngsUDDG_logInpTypes.OR, elem, circuit);
                    oprnds.Add(cOprnd);
                    oprndIdx++;
                }
            }
            if (type.Contains('S'))
            {
                for (ushort i = 0; i < elem.S.Count; i++)
                {
                    var sTyp = elem.S.Inputs[i].Type == eContactTypes.Inverse ? CStngsUDDG_inpTypes.InvertingInput : CStngsUDDG_inpTypes.NonInvertingInput;
                    RC5UddgOprd sOprnd = CreateOperand(oprndIdx, sTyp, CStngsUDDG_logInpTypes.Set, elem, circuit);
                    oprnds.Add(sOprnd);
                    oprndIdx++;
                }
            }
            if (type.Contains('R'))
            {
                for (ushort i = 0; i < elem.R.Count; i++)
                {
                    var rTyp = elem.R.Inputs[i].Type == eContactTypes.Inverse ? CStngsUDDG_inpTypes.InvertingInput : CStngsUDDG_inpTypes.NonInvertingInput;
                    RC5UddgOprd rOprnd = CreateOperand(oprndIdx, rTyp, CStngsUDDG_logInpTypes.Reset, elem, circuit);
                    oprnds.Add(rOprnd);
                    oprndIdx++;
                }
            }

            var vals = new List<RC5Val>();
            // OutFlags 0, 1 and 2 map to fixed value pairs for DS 2 and DS 1; any other value
            // writes neither entry.
            switch (elem.OutFlags)
            {
                case 0:
                    {
                        AddData(vals, 2, 0);
                        AddData(vals, 1, 0);
                        break;
                    }
                case 1:
                    {
                        AddData(vals, 2, 2);
                        AddData(vals, 1, 1);
                        break;
                    }
                case 2:
                    {
                        AddData(vals, 2, 1);
                        AddData(vals, 1, 0);
                        break;
                    }
            }
            AddElementBasicUserData(vals, elem);

            // The element is added before its operands' user data, because Add_Operand writes into
            // the CurElemIdx entry.
            Result.AddElement(CurElemIdx, CStngsUDDG_elemTypes.TRIGGER, oprnds, vals);
            // The second pass keeps the same D, C, S, R order, so each Add_Operand index matches
            // the operand created above. Example: S.Count 2 and R.Count 1 give Set operands 0 and
            // 1 and Reset operand 2.
            oprndIdx = 0;

            if (type.Contains('D'))
            {
                Add_Operand(elem, oprndIdx, circuit);
                oprndIdx++;
            }

            if (type.Contains('C'))
            {
                for (ushort i = 0; i < elem.C.Count; i++)
                {
                    Add_Operand(elem, oprndIdx, circuit);
                    oprndIdx++;
                }
            }

            if (type.Contains('S'))
            {
                for (ushort i = 0; i < elem.S.Count; i++)
                {
                    Add_Operand(elem, oprndIdx, circuit);
                    oprndIdx++;
                }
            }

            if (type.Contains('R'))
            {
                for (ushort i = 0; i < elem.R.Count; i++)
                {
                    Add_Operand(elem, oprndIdx, circuit);
                    oprndIdx++;
                }
            }
        }

        private void Add_Delay(UDDGDelay elem, UDDGCircuit circuit)
        {
            // A delay has one operand on port 0; an inverse input selects InvertingInput.
            RC5UddgOprd opnd = CreateOperand(0, elem.Input == eContactTypes.Inverse ? CStngsUDDG_inpTypes.InvertingInput : CStngsUDDG_inpTypes.NonInvertingInput, CStngsUDDG_logInpTypes.None, elem, circuit);
            var oprnds = new RC5UddgOprd[] { opnd };

            var vals = new List<RC5Val>();
            AddData(vals, 1, 0);
            // Times are scaled by 100 and truncated, so 1.5 is stored as 150.
            AddDoubleData(vals, 3, elem.DelayTime, 100);
            AddDoubleData(vals, 4, elem.ResetTime, 100);
            AddData(vals, 2, (int)elem.Output);
            AddElementBasicUserData(vals, elem);

            Result.AddElement(CurElemIdx, CStngsUDDG_elemTypes.DELAY, oprnds, vals);
            Add_Operand(elem, 0, circuit);
        }

        private void Add_Relay(UDDGRelay elem, UDDGCircuit circuit, Version fwVer)
        {
            // The relay's Type value is cast straight into the input-type enum.
            RC5UddgOprd opnd = CreateOperand(0, (CStngsUDDG_inpTypes)elem.Type, CStngsUDDG_logInpTypes.None, elem, circuit);
            var oprnds = new RC5UddgOprd[] { opnd };

            var vals = new List<RC5Val>();
            AddData(vals, 1, 0);
            AddDoubleData(vals, 3, elem.Trec, 100);
            AddDoubleData(vals, 4, elem.Tres, 100);
            // The source signal's node is looked up from the operand's SubType and Val. Its value
            // type and scale then convert the L1 and L0 thresholds.
            StructTreeNode node = StructTreeCache.GetIncomingSignalNode(eDevSeries.RC5, opnd.SubType.ToString(), opnd.Val.ToString());
            AddDoubleData(vals, 5, elem.L1, node, fwVer);
            AddDoubleData(vals, 6, elem.L0, node, fwVer);
            AddData(vals, 2, 0);
            AddElementBasicUserData(vals, elem);

            Result.AddElement(CurElemIdx, CStngsUDDG_elemTypes.RELAY, oprnds, vals);
            Add_Operand(elem, 0, circuit);
        }

        private void Add_LogicGate(UDDGLogicGate elem, UDDGCircuit circuit)
        {
            // One operand per gate input, each indexed by its input position.
            var oprnds = new RC5UddgOprd[elem.InputCount];
            byte oprndIdx;
            for (oprndIdx = 0; oprndIdx < elem.InputCount; oprndIdx++)
            {
                CStngsUDDG_inpTypes oprndType = elem.Inputs[oprndIdx].Type == eContactTypes.Inverse ? CStngsUDDG_inpTypes.InvertingInput : CStngsUDDG_inpTypes.NonInvertingInput;
                oprnds[oprndIdx] = CreateOperand(oprndIdx, oprndType, CStngsUDDG_logInpTypes.None, elem, circuit);
            }

            var vals = new List<RC5Val>();
            // DS 0 holds the gate type, and DS 2 is 1 when the output is inverse.
            AddData(vals, 0, (int)elem.Type);
            AddData(vals, 2, elem.Output == eContactTypes.Inverse ? 1 : 0);
            AddData(vals, 1, 0);
            AddElementBasicUserData(vals, elem);

            Result.AddElement(CurElemIdx, CStngsUDDG_elemTypes.LOGIC_GATE, oprnds, vals);

            for (oprndIdx = 0; oprndIdx < elem.InputCount; oprndIdx++)
            {
                Add_Operand(elem, oprndIdx, circuit);
            }
        }

        /// <summary>
        /// Handles a scheme made of just an input and an output. It emits a one-input ANY_ONE gate
        /// fed from the link on the output's port 0, so the signal passes straight through. It
        /// assigns and advances the index itself because AddElem is not used, and it writes no ID
        /// or position user data.
        /// </summary>
        private void Add_InputToOutput(UDDGElement elem, UDDGCircuit circuit, List<ushort> elemIndexes)
        {
            var opnd = CreateOperand(0, CStngsUDDG_inpTypes.NonInvertingInput, CStngsUDDG_logInpTypes.None, elem, circuit);
            var oprnds = new RC5UddgOprd[] { opnd };

            var vals = new List<RC5Val>();
            AddData(vals, 0, (int)CStngsUDDG_logTypes.ANY_ONE);
            AddData(vals, 2, 0);
            AddData(vals, 1, 0);

            Result.AddElement(CurElemIdx, CStngsUDDG_elemTypes.LOGIC_GATE, oprnds, vals);
            Add_Operand(elem, 0, circuit);
            elemIndexes.Add(CurElemIdx);
            elem.StngsIdx = CurElemIdx;
            CurElemIdx++;
        }

        /// <summary>
        /// Writes the scheme record: DS 8 entries for the group index, the prefixed name and each
        /// element index, then user data 11 set to 1 and the output geometry.
        /// </summary>
        private void Add_Schema(UDDGSchema schema, List<ushort> elemIndexes, int schemaIdx, int linkedToOutElemIdx, int outElemIdx, uint outElemID, bool isInputToOutput)
        {
            var schemaVals = new List<RC5Val>();
            ushort ds = 8;
            schemaVals.Add(new RC5Val(ds, 4, Result.GetGroupIdx(schema.GroupName)));
            schemaVals.Add(new RC5Val(ds, 5, 0));
            schemaVals.Add(new RC5Val(ds, 0, schema.GetNameWithPrefix(schemaIdx)));
            if (schema.ElementCount > 0)
            {
                // elemIndexes holds the indices in the order the elements were emitted.
                foreach (ushort elemIdx in elemIndexes)
                {
                    var val = new RC5Val(ds, 3, (int)elemIdx);
                    schemaVals.Add(val);
                }
            }

            AddUserData(schemaVals, 11, 1);
            // For a non-empty circuit this stores the output element's ID and position. Unless the
            // scheme is a pass-through, it also stores the output's port-0 link at DS 15 to 19,
            // with its points in pairs from DS 20 (20/21, 22/23 and so on).
            if (!schema.IsCircuitEmpty)
            {
                UDDGElement tempElem = schema.Circuit.Elements[outElemIdx];
                AddUserData(schemaVals, 12, tempElem.ID);
                AddUserData(schemaVals, 13, tempElem.X);
                AddUserData(schemaVals, 14, tempElem.Y);

                if (!isInputToOutput)
                {
                    UDDGLink link = schema.Circuit.GetLink(0, outElemID);
                    AddUserData(schemaVals, 15, link.BeginID);
                    AddUserData(schemaVals, 16, link.EndID);
                    AddUserData(schemaVals, 17, (int)link.BeginPortNum);
                    AddUserData(schemaVals, 18, (int)link.EndPortNum);
                    AddUserData(schemaVals, 19, link.Points.Count);

                    int userStngsIdx = 10;
                    for (int i = 0; i < link.PointsNum; i++)
                    {
                        AddUserData(schemaVals, 10 + userStngsIdx, link.Points[i].X);
                        AddUserData(schemaVals, 10 + ++userStngsIdx, link.Points[i].Y);
                        userStngsIdx++;
                    }
                }
            }

            Result.AddScheme(schemaIdx, schemaVals);
        }

        /// <summary>
        /// Dispatches on the operator class. On success it records CurElemIdx in elemIndexes,
        /// stores it as StngsIdx and advances it. Elements of other classes are skipped and use no
        /// index.
        /// </summary>
        private void AddElem(UDDGElement elem, UDDGCircuit circuit, List<ushort> elemIndexes, Version fwVer)
        {
            bool needUpdateElemIndexes = true;
            if (elem is UDDGTrigger)
            {
                Add_Trigger((UDDGTrigger)elem, circuit);
            }
            else if (elem is UDDGDelay)
            {
                Add_Delay((UDDGDelay)elem, circuit);
            }
            else if (elem is UDDGRelay)
            {
                Add_Relay((UDDGRelay)elem, circuit, fwVer);
            }
            else if (elem is UDDGLogicGate)
            {
                Add_LogicGate((UDDGLogicGate)elem, circuit);
            }
            else
            {
                needUpdateElemIndexes = false;
            }

            if (needUpdateElemIndexes)
            {
                elemIndexes.Add(CurElemIdx);
                elem.StngsIdx = CurElemIdx;
                CurElemIdx++;
            }
        }

        /// <summary>
        /// Walks back from the output. Level 0 holds the output, and each later level holds
        /// elements newly reached through the inputs of operators on the level before. An element
        /// reached by several paths stays on the first level it appears on, so it is listed once.
        /// The walk stops when a level adds nothing or after maxLevel rounds.
        /// </summary>
        private static List<List<UDDGElement>> ElementsByLevels(UDDGCircuit circuit, UDDGOutSignal elout, int maxLevel = 100)
        {
            var result = new List<List<UDDGElement>>();
            result.Add(new List<UDDGElement>());

            result[0].Add(elout);

            var added = new List<UDDGElement>();
            added.Add(elout);

            for (int level = 0; level < maxLevel; level++)
            {
                var newList = new List<UDDGElement>();
                foreach (UDDGElement elem in result.Last())
                {
                    if (elem is UDDGOperator)
                    {
                        for (byte i = 0; i < ((UDDGOperator)elem).InputCount; i++)
                        {
                            UDDGElement tempElem = circuit.GetLinkedElem(i, elem.ID);
                            // Unconnected inputs come back null and are skipped.
                            if (tempElem != null)
                            {
                                if (!added.Contains(tempElem))
                                {
                                    newList.Add(tempElem);
                                    added.Add(tempElem);
                                }
                            }
                        }
                    }
                }

                if (newList.Count > 0)
                {
                    result.Add(newList);
                }
                else
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Converts one scheme into elements plus a scheme record, using the shared CurElemIdx and
        /// UserDataSize.
        /// </summary>
        private void ConvertSchema(UDDGSchema schema, int schemeIdx, Version fwVer)
        {
            if (schema.IsCircuitEmpty)
            {
                // An empty circuit is replaced by a default RC5 circuit before it is scanned.
                schema.Circuit = UDDGCircuit.CreateDefaultOld(eDevSeries.RC5);
            }

            List<ushort> elemIndexes = new List<ushort>();
            int linkedToOutElemIdx = -1;
            int outElemIdx = -1;
            uint outElemID = 0;
            UDDGOutSignal outReley = null;

            for (int idx = 0; idx < schema.ElementCount; idx++)
            {
                UDDGElement tempElem = schema.Circuit.Elements[idx];
                // Only the first UDDGOutSignal found is treated as the output.
                if (tempElem is UDDGOutSignal)
                {
                    linkedToOutElemIdx = schema.Circuit.GetLinkedElemIdx(0, tempElem.ID);
                    outElemIdx = idx;
                    outElemID = tempElem.ID;
                    outReley = (UDDGOutSignal)tempElem;
                    break;
                }
            }

            // A scheme with exactly two elements, one of them the output, is treated as a direct
            // input-to-output wire.
            bool isInputToOutput = outElemIdx >= 0 && schema.ElementCount == 2;
            if (isInputToOutput)
            {
                UDDGElement tempElem = schema.Circuit.Elements[outElemIdx];
                Add_InputToOutput(tempElem, schema.Circuit, elemIndexes);
            }
            else if (!schema.IsCircuitEmpty)
            {
                var elemsByLevels = ElementsByLevels(schema.Circuit, outReley);
                // Each element's index is given before any operand reads it, in the order AddElem
                // adds them, as an element may take input from one added after it.
                ushort nextIdx = CurElemIdx;
                // Example: with CurElemIdx 5 and levels [output], [gate], [delay], the delay gets
                // 5 and the gate gets 6. AddElem later hands out the same numbers, because both
                // loops walk the same order and count the same four classes.
                for (int i = elemsByLevels.Count - 1; i >= 0; i--)
                {
                    foreach (UDDGElement tempElem in elemsByLevels[i])
                    {
                        if (tempElem is UDDGTrigger || tempElem is UDDGDelay || tempElem is UDDGRelay || tempElem is UDDGLogicGate)
                        {
                            tempElem.StngsIdx = nextIdx++;
                        }
                    }
                }
                for (int i = elemsByLevels.Count - 1; i >= 0; i--)
                {
                    var elemsOnLevel = elemsByLevels[i];
                    foreach (UDDGElement tempElem in elemsOnLevel)
                    {
                        // Signal elements produce no element of their own; they appear only inside
                        // operand data.
                        if (!(tempElem is UDDGOutSignal) && !(tempElem is UDDGInSignal))
                        {
                            AddElem(tempElem, schema.Circuit, elemIndexes, fwVer);
                        }
                    }
                }
            }

            Add_Schema(schema, elemIndexes, schemeIdx, linkedToOutElemIdx, outElemIdx, outElemID, isInputToOutput);
        }

        private bool Convert(UDDGData data, Version fwVer)
        {
            if (data.GetElementCount() > UDDG_MAX_ELEMENTS_NUM)
            {
                throw new Exception(TEL.Common.Helper.Fill("Max elements count exceeded: {0}", UDDG_MAX_ELEMENTS_NUM));
            }

            // Resets the shared state, so each conversion starts its indices and byte count at
            // zero.
            CurElemIdx = 0;
            UserDataSize = 0;
            Result = new RC5UddgSettings();

            // Group names are set before any scheme is converted, because Add_Schema asks Result
            // for a group index.
            Result.GroupNames = data.Schemes.Select(o => o.GroupName).Distinct().ToArray();

            int schemesNum;
            for (schemesNum = 0; schemesNum < data.Schemes.Length; schemesNum++)
            {
                UDDGSchema schema = data.Schemes[schemesNum];
                ConvertSchema(schema, schemesNum, fwVer);
            }

            if (!ValidateUserDataSize(fwVer))
            {
                return false;
            }

            // Each scheme must have produced exactly one scheme record.
            if (Result.SchemeCount != schemesNum)
            {
                throw new Exception(TEL.Common.Helper.Fill("Wrong scheme count. Must be {0}", schemesNum));
            }

            return true;
        }

        /// <summary>
        /// Entry point. Conversion errors surface as exceptions, and null is returned only when
        /// Convert reports false.
        /// </summary>
        public static RC5UddgSettings ToSettings(UDDGData data, Version fwVer)
        {
            var converter = new RC5UddgDataConverter();
            if (!converter.Convert(data, fwVer))
            {
                return null;
            }

            return converter.Result;
        }
    }
}

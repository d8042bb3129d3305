/*
 * Converts UDDG settings read from the device into the program's UDDGData model of processing
 * schemes. ToSoft walks each scheme and collects its element numbers, name, group and flags, then
 * builds a UDDGCircuit. Create_Out supplies the output signal and its link, and for each element
 * the trigger, delay, relay or logic gate builder turns the raw values into a model element. Each
 * builder calls Create_Link for its operands, which adds links and any incoming signal elements
 * straight into the shared circuit, so the circuit gains links while elements are still being
 * built. Raw values are matched by their DS (and for schemes DP) numbers rather than by position,
 * except for link points, which are read as consecutive pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBDETO.Data.UDDG;
using CYDENOR.Common;
using MellaVan.Data.Dto;
using OBDETO.RC5.Enums;
using OBDETO.Data;
namespace OBDETO.RC5.UDDG
{
    /// <summary>
    /// Every member is static; all output goes into the circuit and data objects passed in or
    /// returned.
    /// </summary>
    sealed class RC5UddgSettingsConverter : UDDGConverterBase
    {
        // Создание соединения обрабатываемой схемы
        private static Boolean Create_Link(RC5UddgOprd oprnd,RC5UddgSettings stngs, UDDGCircuit circuit)
        {
            //Если операнд или его значения равен null тогда связь не делаем
            if (oprnd == null || oprnd.Values == null)
            {
                // Returns false with nothing added to the circuit.
                return false;
            }
            // Reads the link ends, ports and point count from the first t values by DS number,
            // then reads the points from the values right after them. Finally it adds the link to
            // the circuit, plus the incoming signal element if its ID is new.
            UDDGInSignal incSignal = null;
            if (oprnd.IsIncomingSignal)
            {
                // Incoming signal operands are looked up in the structure tree cache by SubType
                // and Val. A missing node, or one without a UDDG signal ID, throws and stops the
                // whole conversion.
                StructTreeNode incSigNode = StructTreeCache.GetIncomingSignalNode(eDevSeries.eDS80x, oprnd.SubType.ToString(), oprnd.Val.ToString());
                if (incSigNode == null || incSigNode.LastUDDGSignalId == null)
                {
                    throw new Exception(Helper.Fill("Can't find operand incoming signal DS={0}, DP={1}", oprnd.SubType, oprnd.Val));
                }

                //Создаем экземпляр входного воздействия, если оно присутствует в данном операнде
                incSignal = new UDDGInSignal((UInt32)incSigNode.LastUDDGSignalId.Value, 0, 0, 0);
            }
            // The point values start right after these t values, at index 5 or 8.
            int t = oprnd.IsOperator ? 5 : 8;//число варьируемых параметров в зависимости от типа входа(воздействие или операртор)
            UDDGLink link = new UDDGLink();
            int i = 0;//счетчик
            byte arrSize = 0;//размер массива точек линии
            for (i = 0; i < t; i++)
            {
                RC5Val val = oprnd.Values[i];
                // DS 11 to 15 may come in any order within the first t values. A field whose DS is
                // absent stays at its default, and a missing DS 15 leaves arrSize at 0, giving no
                // points.
                if (val.DS == 11) { link.BeginID = (UInt32)(UInt16)val.AsDword; }
                else if (val.DS == 12) { link.EndID = (UInt32)(UInt16)val.AsDword; }
                else if (val.DS == 13) { link.BeginPortNum = (Byte)val.AsDword; }
                else if (val.DS == 14) { link.EndPortNum = (Byte)val.AsDword; }
                else if (val.DS == 15) { arrSize = (Byte)val.AsDword; }

                //Если операнд входного воздействия, тогда добавляем все его настройки
                if (oprnd.IsIncomingSignal) 
                { 
                     // These DS values count only when they fall among the first t values. ID from
                     // DS 16 replaces the signal ID taken from the tree, and that is the ID used
                     // later for the duplicate check.
                     if (val.DS == 16) { incSignal.ID = (UInt32)(UInt16)val.AsDword;} 
                     else if (val.DS == 17) { incSignal.X = (UInt32)(UInt16)val.AsDword; } 
                     else if (val.DS == 18) {incSignal.Y = (UInt32)(UInt16)val.AsDword;} 
                }
            }

            //Заполнение массива точек
            link.Points = new List<UDDGLinkPoint>(arrSize);
            
            // i carries on from t, and each pass uses two values, X then Y; the inner ++i plus the
            // loop's i++ move two ahead. A value is accepted only if its DS equals its index plus
            // 11. For an operator (t = 5), the first point needs DS 16 at index 5 and DS 17 at
            // index 6, and the next needs 18 and 19; a mismatch leaves that coordinate at its
            // default.
            for (int j = 0; j < arrSize; j++, i++)
            {
                UDDGLinkPoint p = new UDDGLinkPoint();
                RC5Val val = oprnd.Values[i];
                if (val.DS == 10 + (i + 1)) { p.X = (UInt16)(val.AsDword); }
                val = oprnd.Values[++i];
                if (val.DS == 10 + (i + 1)) { p.Y = (UInt16)val.AsDword; }
                
                if (link.Points.Count > 0)
                {
                    // A point equal to the previous one is dropped; continue still runs the loop's
                    // i++, so reading stays in step.
                    if(link.Points.Last().Equals(p))
                        continue;                
                }

                link.Points.Add(p);
            }

            //Если операнд входного воздействия и в коллекции элементов отсутствует текущий входной сигнал, тогда добавляем его
            if (oprnd.IsIncomingSignal) 
            { 
               // Linear search by ID. The signal is added only when no existing element has the
               // same ID, so several links from one incoming signal share one element.
               Int32 index = 0;
               for(;index<circuit.ElementCount;index++)
               {
                   UDDGElement el = circuit.Elements[index];
                   if(el.ID == incSignal.ID)
                       break;
               }
               if(index==circuit.ElementCount)
                   circuit.Elements.Add(incSignal);
            }

            // The link is added even when it has no points or when its ends were absent from the
            // values.
            circuit.Links.Add(link);
            return true;
        }

        // Создание триггера
        private static UDDGTrigger Create_Trigger(RC5UddgElem rc5elem, RC5UddgSettings stngs, UDDGCircuit circuit)
        {
            // Every operand adds an input to the D, C, S or R group (C1 goes to S, C0 to R) and
            // adds its link to the circuit. inpTypes records each group's letter once, in order of
            // first use: operands D, C, D give "DC", and GetTriggerType picks the trigger type
            // from that string.
            UDDGTrigger trigger = new UDDGTrigger();
            String inpTypes = "";

            //Проставляем точки входов/выходов
            foreach (RC5UddgOprd oprnd in rc5elem.Operands)
            {
                if (oprnd.InpAssign == CStngsUDDG_logInpTypes.D)
                {
                    if (!inpTypes.Contains('D')) { inpTypes += "D"; }
                    // D inputs map Inverse to Inverse and any other input type to Direct, while C,
                    // S and R cast the raw byte of InpType to eContactTypes.
                    trigger.D.AddInput(oprnd.InpType == CStngsUDDG_inpTypes.Inverse ? eContactTypes.Inverse : eContactTypes.Direct);
                }
                else if (oprnd.InpAssign == CStngsUDDG_logInpTypes.C)
                {
                    if (!inpTypes.Contains('C')) { inpTypes += "C"; }
                    trigger.C.AddInput((eContactTypes)((Byte)oprnd.InpType));
                }
                else if (oprnd.InpAssign == CStngsUDDG_logInpTypes.C1)
                {
                    if (!inpTypes.Contains('S')) { inpTypes += "S"; }
                    trigger.S.AddInput((eContactTypes)((Byte)oprnd.InpType));
                }
                else if (oprnd.InpAssign == CStngsUDDG_logInpTypes.C0)
                {
                    if (!inpTypes.Contains('R')) { inpTypes += "R"; }
                    trigger.R.AddInput((eContactTypes)((Byte)oprnd.InpType));
                }
                else { throw new Exception(Helper.Fill("Unsupported logInpTypes={0}", oprnd.InpAssign)); }
                //Создание линии подключения (связи)
                Create_Link(oprnd,stngs,circuit);
            }

            // Both flags stay 0 when the element has no DS 2 or DS 1 value; values above 255 are
            // cut to their low byte by the cast.
            UInt16 neg = 0,edg=0;
            foreach (RC5Val val in rc5elem.Values)
            {
                if (val.DS == 2) { edg = (Byte)val.AsDword; } //Edg
                if (val.DS == 1) {  neg = (Byte)val.AsDword; } //Neg
            }
            // Only three pairs set OutFlags: 0/0 gives 0, neg 1 with edg 2 gives 1, and neg 0 with
            // edg 1 gives 2. Any other pair leaves OutFlags as UDDGTrigger sets it.
            if (neg == 0 && edg == 0) { trigger.OutFlags = 0; }
            if (neg == 1 && edg == 2) { trigger.OutFlags = 1; }
            if (neg == 0 && edg == 1) { trigger.OutFlags = 2; }
            
            //Определение типа тригера
            trigger.Type = UDDGConverterBase.GetTriggerType(inpTypes);

            return trigger;
        }

        // Создание задержки
        private static UDDGDelay Create_Delay(RC5UddgElem rc5elem, RC5UddgSettings stngs, UDDGCircuit circuit)
        {
            // Uses only the first operand, which must exist, for both the input contact type and
            // the single link.
            UDDGDelay delay = new UDDGDelay();
            RC5UddgOprd oprnd = rc5elem.Operands[0];
            
            delay.Input = oprnd.InpType == CStngsUDDG_inpTypes.Inverse ? eContactTypes.Inverse : eContactTypes.Direct;
            foreach (RC5Val val in rc5elem.Values)
            {
                // Times are stored as integers in hundredths, so a raw 250 becomes 2.5.
                if (val.DS == 2) { delay.Output = (eContactTypes)((Byte)val.AsDword); }//Logic
                else if (val.DS == 3) { delay.DelayTime = (Double)val.AsInt / 100; }//Txn
                else if (val.DS == 4) { delay.ResetTime = (Double)val.AsInt / 100; }//Txr
            }

            //Создание линии подключения (связи)
            Create_Link(oprnd,stngs,circuit);

            return delay;
        }

        // Создание Реле
        private static UDDGRelay Create_Relay(RC5UddgElem rc5elem, RC5UddgSettings stngs, UDDGCircuit circuit, Version fwVer)
        {
            // Like the delay, it reads only Operands[0]. The L1 and L0 thresholds are converted
            // through the value format of the operand's incoming signal node for the given
            // firmware version.
            UDDGRelay relay = new UDDGRelay();
            RC5UddgOprd oprnd = rc5elem.Operands[0];

            relay.Type = oprnd.InpType == CStngsUDDG_inpTypes.Inverse ? eUDDGRelays.ctInverse : eUDDGRelays.ctDirect;
            foreach (RC5Val val in rc5elem.Values)
            {
                // A raw 150 gives 1.5, as for the delay times.
                if (val.DS == 3) { relay.Trec = (Double)val.AsInt / 100; }//TRN2
                else if (val.DS == 4) { relay.Tres = (Double)val.AsInt / 100; }//TRR2
                else if (val.DS == 5)//L1 (условия срабатывания)
                {
                    StructTreeNode valUNode = StructTreeCache.GetIncomingSignalNode(eDevSeries.eDS80x, oprnd.SubType.ToString(), oprnd.Val.ToString());
                    UIValInfo v1 = val.GetUIValFormat(valUNode, fwVer);
                    relay.L1 = Convert.ToDouble(v1.Value);
                }
                if (val.DS == 6)//L0 (условия возврата)
                {
                    StructTreeNode valUNode = StructTreeCache.GetIncomingSignalNode(eDevSeries.eDS80x, oprnd.SubType.ToString(), oprnd.Val.ToString());
                    UIValInfo v0 = val.GetUIValFormat(valUNode, fwVer);
                    relay.L0 = Convert.ToDouble(v0.Value);                
                }
            }

            //Создание линии подключения (связи)
            Create_Link(oprnd, stngs, circuit);

            return relay;
        }

        // Создание логического вентиля
        private static UDDGLogicGate Create_LogicGate(RC5UddgElem rc5elem, RC5UddgSettings stngs, UDDGCircuit circuit)
        {
            // The input count comes from the operand array, with one input created per operand; a
            // null Operands gives zero inputs and no links.
            UDDGLogicGate lg = new UDDGLogicGate();
            lg.SetInputCount(rc5elem.Operands == null ? 0 : rc5elem.Operands.Length);//Устанавливаем кол-во входов у логического вентиля с созданием входов
            for (byte i = 0; i < lg.InputCount; i++)
            {
                RC5UddgOprd oprnd = rc5elem.Operands[i];
                // Input i takes operand i's contact type, and its link goes into the circuit right
                // away.
                lg.Inputs[i].Type = oprnd.InpType == CStngsUDDG_inpTypes.Inverse ? eContactTypes.Inverse : eContactTypes.Direct;
                //Создание линии подключения (связи)
                Create_Link(oprnd,stngs,circuit);
            }

            foreach (RC5Val val in rc5elem.Values)
            {
                // DS 0 gives the gate type as a raw byte cast to eUDDGGates; DS 2, read as a
                // boolean, inverts the output.
                if (val.DS == 0) { lg.Type = (eUDDGGates)((Byte)(val.AsDword)); }//Тип логического вентиля
                else if (val.DS == 2) {lg.Output = val.AsBool ? eContactTypes.Inverse : eContactTypes.Direct;}//Операция отрицания операнда (если отрицание есть, инвертируем результат)
            }
            
            return lg;
        }

        // Меняет схему (обязательно до создания схемы, т.к создает линки)
        private static UDDGOutSignal Create_Out(RC5UddgSchema rc5schema, out UDDGLink newOutLink)
        {
            // Reads the output signal's ID and position, plus one optional link, from the scheme
            // values. ToSoft adds outSignal to the circuit, and adds newOutLink only if a DS 15
            // value replaced the sentinel BeginID.
            UDDGOutSignal outSignal = new UDDGOutSignal(0, 0, 0);
            newOutLink = new UDDGLink();
            newOutLink.BeginID = UInt32.MaxValue;//Значение по умолчанию, указывающее на отсутствует линии соединения выходного воздействия

            for (int i = 0; i < rc5schema.Values.Length; i++)
            {
                RC5Val val = rc5schema.Values[i];
                if (val.DS == 12) { outSignal.ID = val.AsDword; }
                else if (val.DS == 13) { outSignal.X = val.AsDword; }//X
                else if (val.DS == 14) { outSignal.Y = val.AsDword; }//Y
                else if (val.DS == 15) { newOutLink.BeginID = val.AsDword; }
                else if (val.DS == 16) { newOutLink.EndID = val.AsDword; }                
                else if (val.DS == 17) { newOutLink.BeginPortNum = (Byte)val.AsDword; }
                else if (val.DS == 18) { newOutLink.EndPortNum = (Byte)val.AsDword; }

                //------------------ Создание линии подключения (связи) ------------------------
                if (val.DS == 19) // ArrNums
                {
                    Byte arrSize = (Byte)val.AsDword;
                    // Point values are checked against DS numbers starting at 20: x starts at 10
                    // and the check adds 10. So the first point needs DS 20 for X and DS 21 for Y,
                    // the second 22 and 23, and so on.
                    int x = 3 + 7;
                    // Moves i from the DS 19 count value to the first point value; each point then
                    // uses two values, and the i++ at the end of the pass moves on to the next X.
                    i = i + 1;
                    newOutLink.Points = new List<UDDGLinkPoint>(arrSize);
                    for (int j = 0; j < arrSize; j++)
                    {
                        UDDGLinkPoint p = new UDDGLinkPoint();
                        val = rc5schema.Values[i];
                        // A DS mismatch leaves that coordinate at its default but still uses up
                        // the value; unlike in Create_Link, repeated points are all kept.
                        if (val.DS == 10 + x) { p.X = val.AsInt; }
                        val = rc5schema.Values[++i];
                        if (val.DS == 10 + (x = x + 1)) { p.Y = val.AsInt; }
                        newOutLink.Points.Add(p);
                        i++; x++;
                    }
                }
                //-------------------------------------------------------------------------------
            }
            return outSignal;
        }

        // Получить Рабочие схемы, Интерфейс, Логику
        public static UDDGData ToSoft(RC5UddgSettings stngs, Version fwVer) 
        {
            // Возвращаем объект данных
            UDDGData data = new UDDGData();

            // Each scheme index i later becomes schema.Id, cast to Byte.
            for (int i = 0; i < stngs.SchemeCount; i++)//Схемы обработки
            {
                // Создаем схему обработки
                UDDGSchema schema = new UDDGSchema();

                // Получаем схему
                RC5UddgSchema sc = stngs.GetScheme(i);
                // One uninitialised scheme makes the whole result null, dropping the schemes
                // already converted.
                if (sc == null || sc.Values == null)
                {
                    return null; //Запрашиваемая схема не инициализирована
                }

                // Список номеров элементов принадлежащих данной схеме
                List<UInt16> elemNums = new List<UInt16>();

                // Заполнение параметров схемы обработки
                foreach (RC5Val val in sc.Values)
                {
                    // Under DS 8 the DP number picks the field. DP 3 can repeat, once per element,
                    // and the order of those values sets the order in which elements are added.
                    if (val.DS == 8)
                    {
                        if (val.DP == 3) { elemNums.Add((UInt16)val.AsDword); }//ArrElems
                        if (val.DP == 0) { schema.Name = val.AsString; }//Name
                        if (val.DP == 4)//виртуальная группа присоединения
                        {
                            // The group byte is turned into a name through stngs.GetGroupName.
                            Byte groupId = (Byte)val.AsDword;
                            schema.GroupName = stngs.GetGroupName(groupId);
                        }//GrID
                    }
                    else if (val.DS == 11) { schema.IncInFltProf = val.AsBool; }//InRg
                    
                } 


                //-------------------- Создание хранилища элементов обработки -------------------------- 
               //Создание схемы обработки
                if (elemNums.Count > 0)
                {
                    // A scheme without element numbers keeps a null Circuit, and its output signal
                    // is not read.
                    schema.Circuit = UDDGCircuit.Create();

                    //выходное воздействие
                    UDDGLink outLink;
                    // Create_Out runs before any element, so the output signal is the circuit's
                    // first element and its link the first link.
                    UDDGOutSignal outSignal = Create_Out(sc,out outLink);//Создание Out-воздействия

                    schema.Circuit.Elements.Add(outSignal);//Добавляем элемент отчета взаимодействия к данному набору
                    //Если выходное воздействие имеет соединение с другими элементами, тогда добавляем данную линию
                    if (outLink.BeginID != UInt32.MaxValue)
                    { 
                        schema.Circuit.Links.Add(outLink);
                    }

                    //остальные элементы
                    foreach (UInt16 elemNum in elemNums)
                    {
                        // Elements are fetched from the settings by number; one whose Values is
                        // null is skipped without error.
                        RC5UddgElem rc5elem = stngs.GetElem(elemNum);//Получаем элемент
                        if (rc5elem.Values != null)
                        {
                            UDDGElement elem = null;
                            //В зависимости от типа элемента создаем соответствующий объекта элемента, устанавливаемые дефолтные настройки
                            if (rc5elem.Type == CStngsUDDG_elemTypes.Trigger)//Триггер
                            {
                                //------------- Создание триггера и установка его свойств ----------------
                                elem = Create_Trigger(rc5elem, stngs, schema.Circuit);
                                
                                //------------------------------------------------------------------------
                            }                            
                            else if (rc5elem.Type == CStngsUDDG_elemTypes.Delay)// Задержка
                            {
                                //------------- Создание задержки и установка его свойств -----------------
                                elem = Create_Delay(rc5elem, stngs, schema.Circuit);
                                //-------------------------------------------------------------------------
                            }
                            else if (rc5elem.Type == CStngsUDDG_elemTypes.Relay)
                            {
                                //------------- Создание реле и установка его свойств -----------------
                                elem = Create_Relay(rc5elem, stngs, schema.Circuit, fwVer);
                                //------------------------------------------------------------------------
                            }
                            else if (rc5elem.Type == CStngsUDDG_elemTypes.LogicGate)// Логический вентиль И/И-НЕ/ИЛИ/ИЛИ-НЕ/НЕ
                            {
                                //------------- Создание логического оператора ----------------
                                elem = Create_LogicGate(rc5elem, stngs, schema.Circuit);
                                UDDGLogicGate logElem = elem as UDDGLogicGate;
                                // The continue skips the ID and position step and the Add below,
                                // so such a gate never enters Elements.
                                if (logElem.Type == eUDDGGates.Not && logElem.InputCount == 1)
                                {
                                    continue;//Пропускаем логический Элемент NOT с одним входом и выходом, т.к не найдено отображения для него в функц. описании
                                }
                                //------------------------------------------------------------------------ 
                            }

                            //Устанавливаем индивидуальные параметры рабочей схемы
                            foreach (RC5Val val in rc5elem.Values)
                            {
                                // ID and position are set after the type-specific builder and
                                // override anything it set. DS 11 to 13 here are element-level
                                // values, separate from the operand values read in Create_Link.
                                if (val.DS == 11) { elem.ID = val.AsDword; }//ElemID
                                if (val.DS == 12) { elem.X = val.AsDword; }//X
                                if (val.DS == 13) { elem.Y = val.AsDword; }//Y
                            }

                            schema.Circuit.Elements.Add(elem);//Добавляем элемент обработки к данному набору
                        }
                    }
                    //-------------------------------------------------------------------------------------------
                }

                // То что обработалось записываем в коллекцию для данныйх по UDDG.
                schema.Id = (Byte)i;
                //Пустую схему обработки сбрасываем
                if (schema.Circuit != null && (schema.Circuit.IsRealEmpty || schema.Circuit.IsDefaultEmpty))
                {
                    // Checked after all elements and links are added. A circuit the model reports
                    // as empty, in either sense, is replaced by null, but the schema itself is
                    // still added.
                    schema.Circuit = null;
                }
                data.AddScheme(schema);
            }
            // Schemes appear in data in index order.
            return data;
        }
    }
}

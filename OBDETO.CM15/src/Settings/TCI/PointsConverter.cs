/*
 * Converts a SCADA point configuration to and from the firmware settings byte map for the Modbus,
 * DNP3, IEC104 and IEC101 protocols. The public methods call a private Serialize or Deserialize
 * with a device amount of 1 or MAX_DEVICE_COUNT. Each of those walks the protocol's pointset types
 * and, for each pointset, gets metabase slot nodes from GetSlotNodes and the firmware enum and its
 * value prefix from GetPointsetEnumType and GetEnumValPrefix; Serialize also asks GetPointsetSize
 * for the array length. Slot aliases and firmware enum value names are translated into each other
 * through the two alias dictionaries, and the enum value plus a device offset gives the array
 * index. The only shared mutable state is the enum prefix cache.
 */
namespace OBDETO.CM15.Settings.TCI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using OBDETO.Data;
    using MellaVan.Data.DAL;
    using MellaVan.Data.Dto;
    using CYDENOR.Common;

    /// <summary>
    /// Every member is static. The only state that changes is the enum_x_prefix cache, which is
    /// filled the first time each enum type is used and shared by every call.
    /// </summary>
    internal class PointsConverter
    {
        /// <summary>
        /// Number of device blocks in the firmware arrays. Every pointset size is a per-device
        /// count times this value, and the Etalon methods use it as the device amount.
        /// </summary>
        private const int MAX_DEVICE_COUNT = 32;
        /// <summary>
        /// Comms object version from which the larger pointset sizes, IEC104 support and the newer
        /// Serialize path apply. From this version on, GetPointsetSize rejects IEC101.
        /// </summary>
        private const int CommsVer_10S_260 = 8;
        /// <summary>
        /// Comms object version from which DNP3 and IEC104 analog input pointsets grow from 39 to
        /// 88 slots per device.
        /// </summary>
        private const int CommsVer_10S_278 = 10;

        /// <summary>
        /// Maps a metabase slot alias (key) to the name part of a firmware enum value (value),
        /// which is what is left after the enum prefix and the two-digit device suffix are removed.
        /// MetabaseSlotAliasToFwEnumValName looks up by key. FwEnumValNameToMetabaseSlotAlias scans
        /// the values and stops at the first match. In both directions, an alias that is not listed
        /// is used unchanged.
        /// </summary>
        private static readonly Dictionary<string, string> metabaseAlias_x_enumValName = new Dictionary<string, string>
            {
                {"OCflagOn", "OCfOn"},
                {"EFflagOn", "EFfOn"}, 
                {"SEFflagOn", "SEFfOn"}, 
                {"RIOInp1on", "Rinp1on"}, 
                {"RIOInp2on", "Rinp2on"}, 
                {"RIOInp3on", "Rinp3on"}, 
                {"RIOInp4on", "Rinp4on"}, 
                {"RIOInp5on", "Rinp5on"}, 
                {"RIOInp6on", "Rinp6on"}, 
                {"RIOInp7on", "Rinp7on"}, 
                {"RIOInp8on", "Rinp8on"}, 
                {"TCIProtocol", "ActiveTCIProtocol"}, 
                {"RTUType", "ActiveRTUType"}, 
                {"TransmittedFrames", "TxFrames"}, 
                {"ReceivedFrames", "RxFrames"}, 
                {"SDPtrips", "SDP_trips"}, 
                {"ARSDPreclosures", "ARSDP_reclosure"}, 
                {"OFtrips", "OF_trips"}, 
                {"AROFreclosures", "AROF_reclosures"}, 
                {"NAPtrips", "NAP_trips"}, 
                {"ARNAPreclosures", "ARNAP_reclosures"}, 
                {"ARSECreclosures", "ARSEC_reclosures"}, 
                {"PhaseSequence", "PS"}, 
                {"EraseProtCtrs", "EraseProtTCtrs"}, 
                {"RstFltFlags", "ResFF"}, 
                {"SetBtn8on", "Btn8on"}, 
                {"SetBtn9on", "Btn9on"}, 
                {"ResidualBatteryCapacity", "ResidualBatteryCapacitance"}, 
                {"OCIDtrips", "OCSEC_trips"}, 
                {"EFIDtrips", "EFSEC_trips"}, 
                {"SEFIDtrips", "SEFSEC_trips"}, 
                {"OVtrips", "OVStrips"}, 
                {"TCIProtocolLow", "ActiveTCIProtocolLow"}, 
                {"TCIProtocolHigh", "ActiveTCIProtocolHigh"}, 
                {"RTUTypeLow", "ActiveRTUTypeLow"}, 
                {"RTUTypeHigh", "ActiveRTUTypeHigh"}, 
                {"TransmittedFramesLow", "MbTransmittedFramesLow"}, 
                {"TransmittedFramesHigh", "MbTransmittedFramesHigh"}, 
                {"ReceivedFramesLow", "MbReceivedFramesLow"}, 
                {"ReceivedFramesHigh", "MbReceivedFramesHigh"}, 
                {"CRCerrorsLow", "MbCRCErrorsLow"}, 
                {"CRCerrorsHigh", "MbCRCErrorsHigh"}, 
                {"TimeoutsLow", "MbTimeoutsLow"}, 
                {"TimeoutsHigh", "MbTimeoutsHigh"}, 
                {"LastTXFrameTimeSecLow", "MbLastTXFrameTimeSecLow"}, 
                {"LastTXFrameTimeSecHigh", "MbLastTXFrameTimeSecHigh"}, 
                {"LastTXFrameTimeUSecLow", "MbLastTXFrameTimeUSecLow"}, 
                {"LastTXFrameTimeUSecHigh", "MbLastTXFrameTimeUSecHigh"}, 
                {"LastRXFrameTimeSecLow", "MbLastRXFrameTimeSecLow"}, 
                {"LastRXFrameTimeSecHigh", "MbLastRXFrameTimeSecHigh"}, 
                {"LastRXFrameTimeUSecLow", "MbLastRXFrameTimeUSecLow"}, 
                {"LastRXFrameTimeUSecHigh", "MbLastRXFrameTimeUSecHigh"}, 
                {"LastCRCerrorTimeSecLow", "MbLastCRCerrorTimeSecLow"}, 
                {"LastCRCerrorTimeSecHigh", "MbLastCRCerrorTimeSecHigh"}, 
                {"LastCRCerrorTimeUSecLow", "MbLastCRCerrorTimeUSecLow"}, 
                {"LastCRCerrorTimeUSecHigh", "MbLastCRCerrorTimeUSecHigh"}, 
                {"LastTimeoutTimeSecLow", "MbLastTimeoutTimeSecLow"}, 
                {"LastTimeoutTimeSecHigh", "MbLastTimeoutTimeSecHigh"}, 
                {"LastTimeoutTimeUSecLow", "MbLastTimeoutTimeUSecLow"}, 
                {"LastTimeoutTimeUSecHigh", "MbLastTimeoutTimeUSecHigh"}, 
                {"ExceptionResponsesLow", "MbExceptionResponsesLow"}, 
                {"ExceptionResponsesHigh", "MbExceptionResponsesHigh"}, 
                {"LastExceptionRespTimeSecLow", "MbLastExceptionRespTimeSecLow"}, 
                {"LastExceptionRespTimeSecHigh", "MbLastExceptionRespTimeSecHigh"}, 
                {"LastExceptionRespTimeUSecLow", "MbLastExceptionRespTimeUSecLow"}, 
                {"LastExceptionRespTimeUSecHigh", "MbLastExceptionRespTimeUSecHigh"}, 
                {"AvgAphaseToEarthVoltage", "Uaav"}, 
                {"AvgBphaseToEarthVoltage", "Ubav"}, 
                {"AvgCphaseToEarthVoltage", "Ucav"}, 
                {"AvgABphaseToPhaseVoltage", "Uabav"}, 
                {"AvgBCphaseToPhaseVoltage", "Ubcav"}, 
                {"AvgCAphaseToPhaseVoltage", "Ucaav"}, 
                {"AvgPositiveSequenceVoltage", "U1av"}, 
                {"AvgAphaseCurrent", "Iaav"}, 
                {"AvgBphaseCurrent", "Ibav"}, 
                {"AvgCphaseCurrent", "Icav"}, 
                {"AvgPositiveSequenceCurrent", "I1av"}, 
                {"AvgResidualCurrent", "I03"}, 
                {"AvgCU3I0", "CU3I0"}, 
                {"AvgFrequency", "Fav"}, 
                {"AvgAphasePowerFactor", "cosFaav"}, 
                {"AvgBphasePowerFactor", "cosFbav"}, 
                {"AvgCphasePowerFactor", "cosFcav"}, 
                {"AvgThreePhasePowerFactor", "cosFav"}, 
                {"AvgAphaseLossFactor", "tanFaav"}, 
                {"AvgBphaseLossFactor", "tanFbav"}, 
                {"AvgCphaseLossFactor", "tanFcav"}, 
                {"AvgThreePhaseLossFactor", "tanFav"}, 
                {"ABvoltageOverdeviation", "dUab"}, 
                {"BCvoltageOverdeviation", "dUbc"}, 
                {"CAvoltageOverdeviation", "dUca"}, 
                {"ABvoltageUnderdeviation", "dUab_"}, 
                {"BCvoltageUnderdeviation", "dUbc_"}, 
                {"CAvoltageUnderdeviation", "dUca_"}, 
                {"FrequencyDeviation", "DeltaF"}, 
                {"VoltageSagRate", "dUd"}, 
                {"VoltageSagDuration", "dtd"}, 
                {"VoltageSwellRate", "KoverU"}, 
                {"VoltageSwellDuration", "toverU"}, 
                {"AvgThreePhaseActiveEnergy", "Wpp"}, 
                {"AvgThreePhaseActiveEnergyM", "Wpm"}, 
                {"AvgThreePhaseReactiveEnergy", "Wqp"}, 
                {"AvgThreePhaseReactiveEnergyM", "Wqm"}, 
                {"AvgAphaseActivePower", "Paav"}, 
                {"AvgBphaseActivePower", "Pbav"}, 
                {"AvgCphaseActivePower", "Pcav"}, 
                {"AvgAphaseReactivePower", "Qaav"}, 
                {"AvgBphaseReactivePower", "Qbav"}, 
                {"AvgCphaseReactivePower", "Qcav"}, 
                {"AvgThreePhaseActivePower", "Pav"}, 
                {"AvgThreePhaseReactivePower", "Qav"}, 
                {"AvgAphaseApparentPower", "Saav"}, 
                {"AvgBphaseApparentPower", "Sbav"}, 
                {"AvgCphaseApparentPower", "Scav"}, 
                {"AvgThreePhaseApparentPower", "Sav"}
            };

        /// <summary>
        /// Alias map of the same kind, consulted only for pointsets that IsBinOutputPointset
        /// accepts. When converting an alias to an enum name it takes priority over the general
        /// map; in the reverse direction it is applied to the result of the general map.
        /// </summary>
        private static readonly Dictionary<string, string> metabaseAlias_x_enumValName_BinOutput = new Dictionary<string, string>
            {
                {"SetUVon", "UVon"}, 
                {"SetUFon", "UFon"}, 
                {"SetLSon", "LSon"}, 
                {"SetVUon", "VUon"}, 
                {"SetCUon", "CUon"}, 
                {"SetNVSon", "NVSon"}, 
                {"SetBFSon", "BFSon"}, 
                {"SetOVon", "OVon"}, 
                {"SetOC7on", "OC7on"}, 
                {"SetOP1on", "OP1on"}, 
                {"SetOP2on", "OP2on"}, 
                {"SetUPon", "UPon"}, 
                {"SetOTon", "OTon"}, 
                {"SetMSDon", "MSDon"}, 
                {"SetESPon", "ESPon"}, 
                {"SetOFon", "OFon"}, 
                {"SetNAPon", "NAPon"}, 
                {"SetSECon", "SECon"}, 
                {"SetCCVon", "CCVon"}
            };

        /// <summary>
        /// Name of the top-level metabase struct member that holds the slot array for each protocol
        /// and pointset. IEC101 has no entry, so GetSlotNodes cannot serve it; for that reason
        /// Serialize skips the slot lookup and Deserialize returns early for IEC101. For IEC104 the
        /// String pointset maps to the 2-bit status array.
        /// </summary>
        private static readonly Dictionary<eCM15ScadaProtocol, Dictionary<eCM15ScadaPointSet, string>> protocol_x_RootStructMembers = new Dictionary<eCM15ScadaProtocol, Dictionary<eCM15ScadaPointSet, string>>
            {
                {
                    eCM15ScadaProtocol.Modbus,
                    new Dictionary<eCM15ScadaPointSet, string>
                        {
                            {eCM15ScadaPointSet.BinOutput, "Points_Coil"}, 
                            {eCM15ScadaPointSet.BinInput, "Points_DiscreteInput"}, 
                            {eCM15ScadaPointSet.HoldingReg, "Points_HoldingReg"}, 
                            {eCM15ScadaPointSet.AnalogInput, "Points_InputReg"}, 
                        }
                }, 
                {
                    eCM15ScadaProtocol.DNP3,
                    new Dictionary<eCM15ScadaPointSet, string>
                        {
                            {eCM15ScadaPointSet.BinInput, "Points_BinInput"}, 
                            {eCM15ScadaPointSet.BinOutput, "Points_BinOutput"}, 
                            {eCM15ScadaPointSet.BinCounter, "Points_BinCounter"}, 
                            {eCM15ScadaPointSet.AnalogInput, "Points_AnalogInput"}, 
                            {eCM15ScadaPointSet.String, "Points_String"}, 
                        }
                }, 
                {
                    eCM15ScadaProtocol.IEC104,
                    new Dictionary<eCM15ScadaPointSet, string>
                        {
                            {eCM15ScadaPointSet.BinOutput, "Points_1BitCmd"}, 
                            {eCM15ScadaPointSet.BinInput, "Points_1BitStatus"}, 
                            {eCM15ScadaPointSet.DoubleBinCmd, "Points_2BitCmd"}, 
                            {eCM15ScadaPointSet.String, "Points_2BitStatus"}, 
                            {eCM15ScadaPointSet.AnalogInput, "Points_Measurement"}, 
                            {eCM15ScadaPointSet.BinCounter, "Points_IntegratedTotal"}, 
                        }
                }
            };

        /// <summary>
        /// Cache from enum type to value-name prefix, filled lazily by GetEnumValPrefix.
        /// </summary>
        private static readonly Dictionary<Type, string> enum_x_prefix = new Dictionary<Type, string>();


        /// <summary>
        /// Получить количество слотов точек
        /// </summary>
        private static int GetPointsetSize(eCM15ScadaProtocol protocol, eCM15ScadaPointSet pointset, int commsObjVer)
        {
            // Each result is a per-device slot count times MAX_DEVICE_COUNT, and Serialize creates
            // exactly this many default points. An unknown pointset throws
            // CM15UnknownPointsetException; an unknown protocol throws ArgumentException.
            switch (protocol)
            {
                case eCM15ScadaProtocol.Modbus:
                    switch (pointset)
                    {
                        case eCM15ScadaPointSet.BinInput:
                            // With commsObjVer 8 or higher this is 141*32 = 4512 slots; below 8 it
                            // is 110*32 = 3520.
                            return commsObjVer >= CommsVer_10S_260 ? 141*MAX_DEVICE_COUNT : 110*MAX_DEVICE_COUNT;
                        case eCM15ScadaPointSet.BinOutput:
                            // Binary outputs have 39*32 = 1248 slots from version 8, otherwise
                            // 17*32 = 544.
                            return commsObjVer >= CommsVer_10S_260 ? 39*MAX_DEVICE_COUNT : 17*MAX_DEVICE_COUNT;
                        case eCM15ScadaPointSet.AnalogInput:
                            // Input registers have 257*32 = 8224 slots from version 8, otherwise
                            // 243*32 = 7776.
                            return commsObjVer >= CommsVer_10S_260 ? 257*MAX_DEVICE_COUNT : 243*MAX_DEVICE_COUNT;
                        case eCM15ScadaPointSet.HoldingReg:
                            // Holding registers do not depend on the version: 320 slots.
                            return 10*MAX_DEVICE_COUNT;
                        default:
                            throw new CM15UnknownPointsetException(protocol, pointset);
                    }
                case eCM15ScadaProtocol.DNP3:
                    switch (pointset)
                    {
                        case eCM15ScadaPointSet.BinInput:
                            return commsObjVer >= CommsVer_10S_260 ? 141*MAX_DEVICE_COUNT : 110*MAX_DEVICE_COUNT;
                        case eCM15ScadaPointSet.BinOutput:
                            return commsObjVer >= CommsVer_10S_260 ? 39*MAX_DEVICE_COUNT : 17*MAX_DEVICE_COUNT;
                        case eCM15ScadaPointSet.BinCounter:
                            // Counters have 173*32 = 5536 slots from version 8, otherwise 158*32 =
                            // 5056.
                            return commsObjVer >= CommsVer_10S_260 ? 173*MAX_DEVICE_COUNT : 158*MAX_DEVICE_COUNT;
                        case eCM15ScadaPointSet.AnalogInput:
                            // The analog input size switches at version 10, not 8: 88*32 = 2816
                            // slots from version 10, otherwise 39*32 = 1248.
                            return commsObjVer >= CommsVer_10S_278 ? 88*MAX_DEVICE_COUNT : 39*MAX_DEVICE_COUNT;
                        case eCM15ScadaPointSet.String:
                            // One string slot per device.
                            return MAX_DEVICE_COUNT;
                        default:
                            throw new CM15UnknownPointsetException(protocol, pointset);
                    }
                case eCM15ScadaProtocol.IEC104:
                    // IEC104 exists only from version 8, so older versions throw before any
                    // pointset is sized.
                    if (commsObjVer < CommsVer_10S_260)
                    {
                        throw new Exception(Helper.Fill("Protocol {0} is not supported in CommsObjVer={1}", protocol,
                                                        commsObjVer));
                    }
                    switch (pointset)
                    {
                        case eCM15ScadaPointSet.BinInput:
                            return 141 * MAX_DEVICE_COUNT;
                        // Here the String pointset holds the double-status array (see
                        // protocol_x_RootStructMembers) and is the same size as BinInput.
                        case eCM15ScadaPointSet.String:
                            return 141 * MAX_DEVICE_COUNT;
                        case eCM15ScadaPointSet.BinOutput:
                            return 39 * MAX_DEVICE_COUNT;
                        case eCM15ScadaPointSet.DoubleBinCmd:
                            return 39 * MAX_DEVICE_COUNT;
                        case eCM15ScadaPointSet.AnalogInput:
                            return commsObjVer >= CommsVer_10S_278 ? 88 * MAX_DEVICE_COUNT : 39 * MAX_DEVICE_COUNT;
                        case eCM15ScadaPointSet.BinCounter:
                            return 173 * MAX_DEVICE_COUNT;
                        default:
                            throw new CM15UnknownPointsetException(protocol, pointset);
                    }
                case eCM15ScadaProtocol.IEC101:
                    // IEC101 is the mirror case: it is accepted only below version 8, so its sizes
                    // need no version branches.
                    if (commsObjVer >= CommsVer_10S_260)
                    {
                        throw new Exception(Helper.Fill("Protocol {0} is not supported in CommsObjVer={1}", protocol,
                                                        commsObjVer));
                    }
                    switch (pointset)
                        {
                        case eCM15ScadaPointSet.BinInput:
                            return 110*MAX_DEVICE_COUNT;
                        case eCM15ScadaPointSet.String:
                            return 110*MAX_DEVICE_COUNT;
                        case eCM15ScadaPointSet.BinOutput:
                            return 17*MAX_DEVICE_COUNT;
                        case eCM15ScadaPointSet.AnalogInput:
                            return 31*MAX_DEVICE_COUNT;
                        case eCM15ScadaPointSet.BinCounter:
                            // IEC101 counters have 168*32 = 5376 slots.
                            return 168*MAX_DEVICE_COUNT;
                        case eCM15ScadaPointSet.HoldingReg:
                            return 31*MAX_DEVICE_COUNT;
                        case eCM15ScadaPointSet.DoubleBinCmd:
                            return 17*MAX_DEVICE_COUNT;
                        case eCM15ScadaPointSet.iec101SetPntCmd:
                            // One set-point command slot per device.
                            return MAX_DEVICE_COUNT;
                        default:
                            throw new CM15UnknownPointsetException(protocol, pointset);
                    }
                default:
                    throw new ArgumentException(
                                Helper.Fill("Can't get pointset size. Unsupported Protocol={0}", protocol));
            }
        }

        /// <summary>
        /// Picks the firmware enum whose values index the pointset's array. Its type name also
        /// yields the value prefix through GetEnumValPrefix, and its value names must end in a
        /// two-digit device number for Deserialize to read them.
        /// </summary>
        private static Type GetPointsetEnumType(eCM15ScadaProtocol protocol, eCM15ScadaPointSet pointset, int commsObjVer)
        {
            switch (protocol)
            {
                case eCM15ScadaProtocol.Modbus:
                    switch (pointset)
                    {
                        case eCM15ScadaPointSet.BinInput:
                            return typeof (modbusDscrInpTypes);
                        case eCM15ScadaPointSet.BinOutput:
                            return typeof (modbusCoilsTypes);
                        case eCM15ScadaPointSet.AnalogInput:
                            return typeof (modbusInpRegTypes);
                        case eCM15ScadaPointSet.HoldingReg:
                            return typeof (modbusHoldRegTypes);
                        default:
                            throw new CM15UnknownPointsetException(protocol, pointset);
                    }
                case eCM15ScadaProtocol.DNP3:
                    switch (pointset)
                    {
                        case eCM15ScadaPointSet.BinInput:
                            return typeof (dnp3BinInpTypes);
                        case eCM15ScadaPointSet.BinOutput:
                            return typeof (dnp3BinOutTypes);
                        case eCM15ScadaPointSet.BinCounter:
                            return typeof (dnp3BinCtTypes);
                        case eCM15ScadaPointSet.AnalogInput:
                            return typeof (dnp3AnlgInpTypes);
                        case eCM15ScadaPointSet.String:
                            return typeof (dnp3StringTypes);
                        default:
                            throw new CM15UnknownPointsetException(protocol, pointset);
                    }
                case eCM15ScadaProtocol.IEC104:
                    // Same version gate as in GetPointsetSize, so both calls fail in the same way
                    // for IEC104 below version 8.
                    if (commsObjVer < CommsVer_10S_260)
                    {
                        throw new Exception(Helper.Fill("Protocol {0} is not supported in CommsObjVer={1}", protocol,
                                                        commsObjVer));
                    }
                    switch (pointset)
                    {
                        case eCM15ScadaPointSet.BinInput:
                            return typeof (iec10xBinSingleStatusTypes);
                        case eCM15ScadaPointSet.String:
                            return typeof (iec10xBinDoubleStatusTypes);
                        case eCM15ScadaPointSet.BinOutput:
                            return typeof (iec10xBinSingleControlTypes);
                        case eCM15ScadaPointSet.DoubleBinCmd:
                            return typeof (iec10xBinDoubleControlTypes);
                        case eCM15ScadaPointSet.AnalogInput:
                            return typeof (iec10xMeasurandTypes);
                        case eCM15ScadaPointSet.BinCounter:
                            return typeof (iec10xIntegratedTotalTypes);
                        default:
                            throw new CM15UnknownPointsetException(protocol, pointset);
                    }
                case eCM15ScadaProtocol.IEC101:
                    // IEC101 types are returned for any version; the IEC101 version gate is in
                    // GetPointsetSize.
                    switch (pointset)
                    {
                        case eCM15ScadaPointSet.BinInput:
                            return typeof (iec101BinSingleStatusTypes);
                        case eCM15ScadaPointSet.String:
                            return typeof (iec101BinDoubleStatusTypes);
                        case eCM15ScadaPointSet.BinOutput:
                            return typeof (iec101BinSingleControlTypes);
                        case eCM15ScadaPointSet.AnalogInput:
                            return typeof (iec101MeasurandTypes);
                        case eCM15ScadaPointSet.BinCounter:
                            return typeof (iec101IntegratedTotalTypes);
                        case eCM15ScadaPointSet.HoldingReg:
                            return typeof (iec101ParameterCmdTypes);
                        case eCM15ScadaPointSet.DoubleBinCmd:
                            return typeof (iec101BinDoubleControlTypes);
                        case eCM15ScadaPointSet.iec101SetPntCmd:
                            return typeof (iec101SetPntCmdTypes);
                        default:
                            throw new CM15UnknownPointsetException(protocol, pointset);
                    }
                default:
                    throw new ArgumentException(Helper.Fill("Unsupported Protocol={0}, can't get points enum type",
                                                            protocol));
            }
        }

        /// <summary>
        /// Returns the children of the metabase node that holds a pointset's slots. Serialize
        /// matches each slot node's iLastDP against point DP values, and Deserialize matches its
        /// Alias against aliases derived from enum names.
        /// </summary>
        private static StructTreeNode[] GetSlotNodes(StructTree tree, eCM15ScadaProtocol protocol,
                                                     eCM15ScadaPointSet pointset)
        {
            // The dictionary indexers throw KeyNotFoundException for a protocol or pointset with
            // no entry, for example any IEC101 call.
            Dictionary<eCM15ScadaPointSet, string> dic = protocol_x_RootStructMembers[protocol];
            string slotStructMember = dic[pointset];
            // Only the top-level nodes of the tree are searched for the array member.
            var arrayNode = tree.Nodes.FirstOrDefault(o => o.Alias == slotStructMember);
            if (arrayNode == null)
            {
                throw new Exception(Helper.Fill("Pointset node for {0}.{1} not found", protocol,
                                                CM15PointSetCfg.GetPointsetName(protocol, pointset)));
            }
            return tree.GetChilds(arrayNode, true).ToArray();
        }

        /// <summary>
        /// Derives the text before "Types" in the enum type name and caches it; for example,
        /// typeof(modbusCoilsTypes) gives "modbusCoils". Both alias conversion methods use this
        /// prefix: one prepends it, the other strips it.
        /// </summary>
        private static string GetEnumValPrefix(Type enumType)
        {
            string prefix;
            if (!enum_x_prefix.TryGetValue(enumType, out prefix))
            {
                // IndexOf finds the first occurrence. The name must contain "Types" after at least
                // one character, otherwise the type is rejected.
                int iTypeSuffix = enumType.Name.IndexOf("Types");
                if (iTypeSuffix > 0)
                {
                    prefix = enumType.Name.Substring(0, iTypeSuffix);
                    // Only successful results are cached, so a rejected type throws on every call.
                    enum_x_prefix.Add(enumType, prefix);
                }
                else
                {
                    throw new Exception(Helper.Fill("Invalid SCADA points native enum name={0}", enumType));
                }
            }
            return prefix;
        }

        /// <summary>
        /// True for Modbus coils, DNP3 binary outputs and IEC104 single and double commands; only
        /// these consult metabaseAlias_x_enumValName_BinOutput. IEC101 is never included.
        /// </summary>
        private static bool IsBinOutputPointset(eCM15ScadaProtocol protocol, eCM15ScadaPointSet pointset)
        {
            return (protocol == eCM15ScadaProtocol.Modbus && pointset == eCM15ScadaPointSet.BinOutput)
                   || (protocol == eCM15ScadaProtocol.DNP3 && pointset == eCM15ScadaPointSet.BinOutput)
                   || (protocol == eCM15ScadaProtocol.IEC104 &&
                       Helper.In(pointset, eCM15ScadaPointSet.BinOutput, eCM15ScadaPointSet.DoubleBinCmd));
        }

        /// <summary>
        /// Reverse of MetabaseSlotAliasToFwEnumValName, used by Deserialize once it has moved the
        /// enum name back to device 0.
        /// </summary>
        private static string FwEnumValNameToMetabaseSlotAlias(string enumPrefix, string enumValName,
                                                               eCM15ScadaProtocol protocol, eCM15ScadaPointSet pointset)
        {
            if (enumValName == null) throw new ArgumentNullException("enumValName");
            // Only names ending in "00", the device-0 suffix, are accepted; any other name throws
            // ArgumentException.
            if (!enumValName.EndsWith("00"))
            {
                throw new ArgumentException(Helper.Fill("must ends with '00' '{0}'", enumValName), "enumValName");
            }
            // For example, prefix "dnp3BinInp" and name "dnp3BinInpOCfOn00" leave "OCfOn", which
            // the loop below turns into "OCflagOn".
            string slotAlias = Helper.RemoveSuffix(Helper.RemovePrefix(enumValName, enumPrefix), "00");
            foreach (var item in metabaseAlias_x_enumValName)
            {
                if (item.Value == slotAlias)
                {
                    slotAlias = item.Key;
                    break;
                }
            }
            // For bin-output pointsets the result is then looked up in the second map; for
            // example, "UVon" becomes "SetUVon".
            if (IsBinOutputPointset(protocol, pointset))
            {
                foreach (var item in metabaseAlias_x_enumValName_BinOutput)
                {
                    if (item.Value == slotAlias)
                    {
                        slotAlias = item.Key;
                        break;
                    }
                }
            }
            return slotAlias;
        }

        /// <summary>
        /// Builds the device-0 firmware enum value name for a metabase slot alias as prefix +
        /// mapped name + "00". For bin-output pointsets the bin-output map is tried first. The
        /// general map is used otherwise, or when the bin-output map has no entry.
        /// </summary>
        private static string MetabaseSlotAliasToFwEnumValName(string enumPrefix, string slotAlias,
                                                               eCM15ScadaProtocol protocol, eCM15ScadaPointSet pointset)
        {
            if (slotAlias == null) throw new ArgumentNullException("slotAlias");
            string enumValName = null;
            if (IsBinOutputPointset(protocol, pointset))
            {
                metabaseAlias_x_enumValName_BinOutput.TryGetValue(slotAlias, out enumValName);
            }
            // Also reached for bin-output pointsets whose alias is missing from the bin-output
            // map.
            if (enumValName == null)
            {
                metabaseAlias_x_enumValName.TryGetValue(slotAlias, out enumValName);
            }
            // For example, prefix "modbusCoils" and alias "SetUVon" give "modbusCoilsUVon00". An
            // alias found in neither map is inserted unchanged.
            return enumPrefix + (enumValName ?? slotAlias) + "00";
        }

        /// <summary>
        /// Alias of the child metabase node whose numeric editor gives a point's deadband scale.
        /// DNP3 and IEC104 use "Dband"; every other protocol gets null.
        /// </summary>
        private static string GetDeadbandNodeAlias(eCM15ScadaProtocol protocol)
        {
            if (protocol == eCM15ScadaProtocol.DNP3)
            {
                return "Dband";
            }
            if (protocol == eCM15ScadaProtocol.IEC104)
            {
                return "Dband";
            }
            return null;
        }

        /// <summary>
        /// Builds the firmware byte map in two passes per pointset. The first pass fills the array
        /// with GetPointsetSize default points; the second overwrites fields of the slots named by
        /// configured points. devAmount limits which devices' points are written: 1 for Serialize,
        /// MAX_DEVICE_COUNT for EtalonSerialize. simulateFwBugsForBinaryIdentity changes default
        /// field values in both passes.
        /// </summary>
        private static byte[] Serialize(CM15PointProtocolCfg data, int devAmount, int commsObjVer,
                                        bool simulateFwBugsForBinaryIdentity)
        {
            eCM15ScadaProtocol protocol = data.Protocol;
            // The metabase tree supplies the slot nodes and deadband scales. Deserialize loads the
            // same tree, so aliases and DP numbers line up in both directions.
            var st = StructTreeCache.GetPreloadedStngsTree(CYDENOR.Common.eDevSeries.CM21);
            string dbandNodeAlias = GetDeadbandNodeAlias(protocol);
            // Holds one point array per pointset type, turned into bytes at the end.
            var bytes = new CStngsTCIMap(protocol);
            CM15PointSetCfg pointset;
            foreach (var pointsetType in CM15PointSetCfg.GetPointsetTypes(protocol))
            {
                // IEC101 has no root member entry, so no slot nodes are fetched. slotNodes stays
                // null but is never read, because the loop continues right after the defaults are
                // filled.
                StructTreeNode[] slotNodes = protocol != eCM15ScadaProtocol.IEC101
                                                 ? GetSlotNodes(st, protocol, pointsetType)
                                                 : null;
                // The enum type and its prefix turn a slot alias into an array index in the second
                // pass.
                Type enumeratorType = GetPointsetEnumType(protocol, pointsetType, commsObjVer);
                string enumValPrefix = GetEnumValPrefix(enumeratorType);

                // The array and the point struct type both come from the map for this pointset,
                // and CStngsTCIPnt.Create uses them for each default slot.
                tagArrPnts pnts = bytes.GetArrPnts(pointsetType);
                ePntStructType structType = bytes.GetPointStructType(pointsetType);
                // Every slot of the array is created with defaults before configured points are
                // applied, so a slot with no configured point keeps these defaults.
                int ptsAmnt = GetPointsetSize(protocol, pointsetType, commsObjVer);
                for (int i = 0; i < ptsAmnt; i++)
                {
                    CStngsTCIPnt pnt = CStngsTCIPnt.Create(structType, pointsetType);
                    // Default adjustments when the flag is set. DNP3 and IEC101 slots get Group 1.
                    // DNP3 binary outputs and IEC104 single or double commands require select when
                    // the index modulo MAX_DEVICE_COUNT is 18 or more. IEC104 slots in that same
                    // index range get Group 1. For example, i = 50 gives 50 % 32 = 18, so the
                    // rules apply; i = 49 gives 17, so they do not.
                    if (simulateFwBugsForBinaryIdentity)
                    {
                        if (Helper.In(protocol, eCM15ScadaProtocol.DNP3, eCM15ScadaProtocol.IEC101))
                        {
                            pnt.Group = 1;
                        }
                        if (protocol == eCM15ScadaProtocol.DNP3 && pointsetType == eCM15ScadaPointSet.BinOutput &&
                            i % MAX_DEVICE_COUNT >= 18)
                        {
                            pnt.RequireSelect = true;
                        }
                        if (protocol == eCM15ScadaProtocol.IEC104 &&
                            Helper.In(pointsetType, eCM15ScadaPointSet.BinOutput, eCM15ScadaPointSet.DoubleBinCmd) &&
                            i % MAX_DEVICE_COUNT >= 18)
                        {
                            pnt.RequireSelect = true;
                        }
                        if (protocol == eCM15ScadaProtocol.IEC104 && i % MAX_DEVICE_COUNT >= 18)
                        {
                            pnt.Group = 1;
                        }
                    }
                    pnts.Add(pnt);
                }
                // IEC101 output is defaults only: configured IEC101 points are never written.
                if (protocol == eCM15ScadaProtocol.IEC101) continue;
                // Every pointset type the protocol lists must be present in data, otherwise
                // serialization throws.
                pointset = data.PointSets.FirstOrDefault(o => o.Type == pointsetType);
                if (pointset == null)
                {
                    throw new Exception(Helper.Fill("Pointset {0}.{1} to serialize not found", protocol,
                                                    CM15PointSetCfg.GetPointsetName(protocol, pointsetType)));
                }
                // A pointset with no points leaves all its slots at their defaults.
                if (Helper.IsEmpty(pointset.Points)) continue;
                foreach (CM15PointCfg p in pointset.Points)
                {
                    // Points for devices at or above devAmount are dropped, so the public
                    // Serialize writes only device 0.
                    if(p.DevLogicalNo >= devAmount) continue;
                    // The slot node is found by data point number. Deserialize is the reverse: it
                    // copies iLastDP into DP.
                    StructTreeNode slotNode =
                        slotNodes.FirstOrDefault(o => o.iLastDP.HasValue && o.iLastDP.Value == p.DP);
                    // A point whose DP has no slot in the metabase stops the whole serialization.
                    if (slotNode == null)
                    {
                        throw new Exception(Helper.Fill("Slot node for point {0}.{1}.DP={2} not found in metabase",
                                                        protocol, CM15PointSetCfg.GetPointsetName(protocol, pointsetType),
                                                        p.DP));
                    }
                    string enumValName = MetabaseSlotAliasToFwEnumValName(enumValPrefix, slotNode.Alias, protocol,
                                                                          pointsetType);
                    // Enum.Parse throws ArgumentException if the built name is not a member of the
                    // enum, so every used slot alias must map to an existing device-0 enum value.
                    var val = Convert.ToInt32(Enum.Parse(enumeratorType, enumValName));
                    // For devices above 0, the index is the device-0 value plus an offset. Most
                    // slots shift by the device number. Modbus input registers whose name ends in
                    // Low00 or High00 shift by twice the device number. Modbus holding registers
                    // ending in Low00, Medium00 or High00 shift by three times it. For example,
                    // device 3 with a device-0 value of 100 gives 103, or 106 for such an input
                    // register, or 109 for such a holding register.
                    if(p.DevLogicalNo > 0)
                    {
                        int offset = p.DevLogicalNo;
                        if (protocol == eCM15ScadaProtocol.Modbus)
                        {
                            if (pointsetType == eCM15ScadaPointSet.AnalogInput)
                            {
                                if (enumValName.EndsWith("Low00") || enumValName.EndsWith("High00"))
                                {
                                    offset = p.DevLogicalNo * 2;
                                }
                            }
                            else if (pointsetType == eCM15ScadaPointSet.HoldingReg)
                            {
                                if (enumValName.EndsWith("Low00") || enumValName.EndsWith("Medium00") ||
                                    enumValName.EndsWith("High00"))
                                {
                                    offset = p.DevLogicalNo * 3;
                                }
                            }
                        }
                        val += offset;
                    }
                    // When GetPnt returns null, the configured point is skipped without error.
                    CStngsTCIPnt fw = pnts.GetPnt(val);
                    if(fw != null)
                    {
                        fw.Enable = p.Enable;
                        fw.LogN = (uint)p.LogN;
                        if (p.HasClass)
                        {
                            fw.Class = (byte)p.Class;
                        }
                        // An explicit group wins. Without one, when the flag is set, a Modbus slot
                        // with a nonzero LogN gets Group 1.
                        if (p.HasGroup)
                        {
                            fw.Group = Convert.ToByte(p.Group);
                        }
                        else if (simulateFwBugsForBinaryIdentity && protocol == eCM15ScadaProtocol.Modbus && fw.LogN > 0)
                        {
                            fw.Group = 1;
                        }
                        if (p.HasSpontaneous)
                        {
                            fw.Spontaneous = p.Spontaneous;
                        }
                        if (p.HasRequiredSelect)
                        {
                            fw.RequireSelect = p.RequiredSelect;
                        }
                        // The deadband is stored as an unsigned integer. With a positive scale on
                        // the deadband node, the configured value is divided by
                        // CM15Val.GetKfc(scale); otherwise it is stored as is. Convert.ToUInt32
                        // rounds to the nearest integer, ties to even, and throws
                        // OverflowException for negative or too large values. Deserialize
                        // multiplies by the same factor. A missing deadband node throws.
                        if (p.HasDeadband)
                        {
                            List<StructTreeNode> meb = st.GetChilds(slotNode, true);
                            StructTreeNode dbandNode = meb.FirstOrDefault(o => o.Alias == dbandNodeAlias);
                            if (dbandNode == null)
                            {
                                throw new Exception(Helper.Fill("Deadband node for {0} not found", slotNode));
                            }
                            int scale = dbandNode.LastEditor.NumericEditor.Scale;
                            if (scale > 0)
                            {
                                double kfc = CM15Val.GetKfc(scale);
                                fw.Deadband = Convert.ToUInt32(p.Deadband/kfc);
                            }
                            else
                            {
                                fw.Deadband = Convert.ToUInt32(p.Deadband);
                            }
                        }
                        if (p.HasDeadbandAddress)
                        {
                            fw.DeadbandAddress = (uint)p.DeadbandAddress;
                        }
                        if (p.HasTimeout)
                        {
                            // Convert.ToUInt16 throws OverflowException if the timeout does not
                            // fit in 16 bits.
                            fw.Timeout = Convert.ToUInt16(p.Timeout);
                        }
                    }
                }
                // With the flag set, the last slot of each Modbus pointset is given Group 1 after
                // the configured points are applied, so it replaces any group configured for that
                // slot.
                if (simulateFwBugsForBinaryIdentity && pnts.Count > 0 && data.Protocol == eCM15ScadaProtocol.Modbus)
                {
                    pnts.Last().Group = 1;
                }
            }
            // Versions below 8 are written through SerializeOld.
            if (commsObjVer < CommsVer_10S_260)
            {
                return bytes.SerializeOld(commsObjVer, null);
            }
            return bytes.Serialize(commsObjVer, null);
        }

        /// <summary>
        /// Rebuilds a configuration from firmware bytes by visiting every array index. It reads the
        /// device number from the last two characters of the enum value name at that index and
        /// keeps only devices below devAmnt. Each kept slot becomes one CM15PointCfg, whose DP and
        /// Alias come from the matching metabase slot node.
        /// </summary>
        private static CM15PointProtocolCfg Deserialize(eCM15ScadaProtocol protocol, byte[] bytes, int devAmnt,
                                                        int commsObjVer)
        {
            // devAmnt must equal 1 or MAX_DEVICE_COUNT, the two values the public wrappers pass;
            // anything else throws ArgumentException.
            if (!Helper.In(devAmnt, 1, MAX_DEVICE_COUNT))
            {
                throw new ArgumentException("devAmnt");
            }
            // IEC101 yields an empty configuration and its bytes are not read. This matches
            // Serialize, which writes only defaults for IEC101.
            if (protocol == eCM15ScadaProtocol.IEC101)
            {
                return new CM15PointProtocolCfg(protocol);
            }
            var map = new CStngsTCIMap(protocol);
            map.Deserialize(bytes);
            var st = StructTreeCache.GetPreloadedStngsTree(CYDENOR.Common.eDevSeries.CM21);
            string dbandNodeAlias = GetDeadbandNodeAlias(protocol);
            var cfg = new CM15PointProtocolCfg(protocol);
            foreach (eCM15ScadaPointSet pointsetType in CM15PointSetCfg.GetPointsetTypes(protocol))
            {
                StructTreeNode[] slotNodes = GetSlotNodes(st, protocol, pointsetType);
                Type enumType = GetPointsetEnumType(protocol, pointsetType, commsObjVer);
                string enumPrefix = GetEnumValPrefix(enumType);
                tagArrPnts pnts = map.GetArrPnts(pointsetType);
                var pointset = new CM15PointSetCfg(protocol, pointsetType);
                // The array length comes from the deserialized bytes, not from GetPointsetSize.
                for (int i = 0; i < pnts.Count; i++)
                {
                    string enumValName = Enum.GetName(enumType, i);
                    byte devNo;
                    // For example, a name ending in "05" gives device 5. A name whose last two
                    // characters are not a number throws.
                    if (!byte.TryParse(enumValName.Substring(enumValName.Length - 2), out devNo))
                    {
                        throw new Exception(Helper.Fill("Enum element name '{0}' must ends with devNo suffix",
                                                        enumValName));
                    }
                    if(devNo < devAmnt)
                    {
                        // With devAmnt 1 only device 0 passes the check above, so no shift
                        // happens. For other devices, the offset is subtracted from the index to
                        // reach the device-0 name, using the same multipliers as Serialize. Here
                        // the Modbus cases are chosen by names starting with miL or miH for input
                        // registers, and mhL, mhM or mhH for holding registers, rather than by a
                        // suffix.
                        if (devAmnt > 1 && devNo > 0)
                        {
                            int offset = devNo;
                            if (protocol == eCM15ScadaProtocol.Modbus)
                            {
                                if (pointsetType == eCM15ScadaPointSet.AnalogInput)
                                {
                                    if (enumValName.StartsWith("miL") || enumValName.StartsWith("miH"))
                                    {
                                        offset = devNo * 2;
                                    }
                                }
                                else if (pointsetType == eCM15ScadaPointSet.HoldingReg)
                                {
                                    if (enumValName.StartsWith("mhL") || enumValName.StartsWith("mhM") ||
                                        enumValName.StartsWith("mhH"))
                                    {
                                        offset = devNo * 3;
                                    }
                                }
                            }
                            // For example, index 106 for device 3 with a doubled offset resolves
                            // to the name at index 100, which must end in 00 to pass
                            // FwEnumValNameToMetabaseSlotAlias.
                            enumValName = Enum.GetName(enumType, i - offset);
                        }
                        CStngsTCIPnt fw = pnts.GetPnt(i);
                        var p = new CM15PointCfg();
                        p.Protocol = protocol;
                        p.PointSet = pointsetType;
                        p.DevLogicalNo = devNo;
                        // ArrIndex keeps the raw array index, device offset included.
                        p.ArrIndex = i;
                        string slotAlias = FwEnumValNameToMetabaseSlotAlias(enumPrefix, enumValName, protocol,
                                                                            pointsetType);
                        // Slots are matched by alias here, whereas Serialize matches them by DP.
                        StructTreeNode slotNode = slotNodes.FirstOrDefault(o => o.Alias == slotAlias);
                        if (slotNode != null)
                        {
                            // iLastDP.Value throws InvalidOperationException if the slot node has
                            // no DP.
                            p.DP = slotNode.iLastDP.Value;
                            p.Alias = slotAlias;
                        }
                        else
                        {
                            throw new Exception(Helper.Fill("Slot node {0}.{1}.{2}({3}) not found in metabase", protocol,
                             CM15PointSetCfg.GetPointsetName(protocol, pointsetType), slotAlias, enumValName));
                        }
                        p.Enable = fw.Enable;
                        p.LogN = (int)fw.LogN;
                        // Each optional field is copied only when the new point reports having it,
                        // mirroring the Has checks in Serialize.
                        if (p.HasClass)
                        {
                            p.Class = fw.Class;
                        }
                        if (p.HasGroup)
                        {
                            p.Group = fw.Group;
                        }
                        if (p.HasSpontaneous)
                        {
                            p.Spontaneous = fw.Spontaneous;
                        }
                        if (p.HasRequiredSelect)
                        {
                            p.RequiredSelect = fw.RequireSelect;
                        }
                        if (p.HasDeadband)
                        {
                            List<StructTreeNode> meb = st.GetChilds(slotNode, true);
                            StructTreeNode dbandNode = meb.FirstOrDefault(o => o.Alias == dbandNodeAlias);
                            if (dbandNode == null)
                            {
                                throw new Exception(Helper.Fill("Deadband node for {0}.{1}.{2}({3}) not found",
                                                                protocol,
                                                                CM15PointSetCfg.GetPointsetName(protocol, pointsetType),
                                                                slotAlias, enumValName));
                            }
                            // Inverse of the Serialize conversion: for a positive scale, the
                            // stored integer is multiplied by the factor from CM15Val.GetKfc. A
                            // missing deadband node throws.
                            int scale = dbandNode.LastEditor.NumericEditor.Scale;
                            if (scale > 0)
                            {
                                double kfc = CM15Val.GetKfc(scale);
                                p.Deadband = ((double)fw.Deadband) * kfc;
                            }
                            else
                            {
                                p.Deadband = fw.Deadband;
                            }
                        }
                        if (p.HasDeadbandAddress)
                        {
                            p.DeadbandAddress = (int)fw.DeadbandAddress;
                        }
                        if (p.HasTimeout)
                        {
                            p.Timeout = fw.Timeout;
                        }
                        pointset.Points.Add(p);
                    }
                }
                // Every pointset type is added to the result, even one with no points.
                cfg.PointSets.Add(pointset);
            }
            return cfg;
        }

        /// <summary>
        /// Single-device entry point: only device-0 points are written, and the default adjustments
        /// are on unless the caller turns them off.
        /// </summary>
        public static byte[] Serialize(CM15PointProtocolCfg data, int commsObjVer, bool simulateFwBugsForBinaryIdentity = true)
        {
            return Serialize(data, 1, commsObjVer, simulateFwBugsForBinaryIdentity);
        }

        /// <summary>
        /// Reads back only device-0 slots.
        /// </summary>
        public static CM15PointProtocolCfg Deserialize(eCM15ScadaProtocol protocol, byte[] bytes, int commsObjVer)
        {
            return Deserialize(protocol, bytes, 1, commsObjVer);
        }

        /// <summary>
        /// Writes the points of all MAX_DEVICE_COUNT devices and leaves the defaults unadjusted.
        /// </summary>
        public static byte[] EtalonSerialize(CM15PointProtocolCfg data, int commsObjVer)
        {
            return Serialize(data, MAX_DEVICE_COUNT, commsObjVer, false);
        }

        /// <summary>
        /// Reads back the points of all MAX_DEVICE_COUNT devices.
        /// </summary>
        public static CM15PointProtocolCfg EtalonDeserialize(eCM15ScadaProtocol protocol, byte[] bytes, int commsObjVer)
        {
            return Deserialize(protocol, bytes, MAX_DEVICE_COUNT, commsObjVer);
        }
    }
}

/*
 * Holds the settings of one communication point and writes them as short XML attributes named v0
 * to v15. XmlSerializer calls each ShouldSerializeX method to decide whether an attribute is
 * written. Those methods filter on CommsProtocol and PointSetId, which are not persisted, so the
 * caller must set both before serializing. When either is null, most attributes are written
 * unfiltered. GetVal and SetChangedValue map UI aliases onto fields for each protocol family,
 * converting Modbus point numbers between stored and UI form. ToString builds a one-line summary,
 * and Clone copies the point.
 */
using System.Xml.Serialization;
using OBDETO.RC5.Enums;
using CYDENOR.Common;

namespace OBDETO.RC5.Settings
{
    [System.Serializable]
    public sealed class RC5PointCfg
    {
        /// <summary>
        /// Offsets added to the stored LogN to get the number shown in the UI, for Modbus only. For
        /// example, holding register LogN 5 is shown as 40005.
        /// </summary>
        private const int SHIFT_DISCRETE_OUT = 10000;
        private const int SHIFT_HOLD_REGS = 40000;
        private const int SHIFT_INP_REGS = 30000;

        #region Construct
        public RC5PointCfg () { }
        public RC5PointCfg (int physNo) { PhysNo = physNo; }
        #endregion

        [XmlAttribute("physN")] public int PhysNo { get; set; }

        /// <summary>
        /// Persisted as an int; Enable treats any positive value as true and writes back only 1 or
        /// 0.
        /// </summary>
        [XmlAttribute("v0")] public int iEnable { get; set; }
        /// <summary>
        /// Written for the DNP3 and Modbus families, including their TCP variants. When
        /// CommsProtocol is null the attribute is always written; ShouldSerialize only affects
        /// writing, not reading.
        /// </summary>
        public bool ShouldSerializeiEnable()
        {
            if (CommsProtocol != null)
                return (CommsProtocol.Value.In(commsProtocolTypes.eDNP3, commsProtocolTypes.eDNP3TCP, commsProtocolTypes.eModbus, commsProtocolTypes.eModbusTCP));
            return true;
        }
        [XmlIgnore] public bool Enable { get { return iEnable > 0; } set { iEnable = value ? 1 : 0; } }

        [XmlAttribute("v1")] public int LogN { get; set; }
        /// <summary>
        /// LogN follows exactly the same rule as iEnable.
        /// </summary>
        public bool ShouldSerializeLogN () { return ShouldSerializeiEnable(); }

        /// <summary>
        /// Returns 0 for non-Modbus protocols and for other point types, so the UI number then
        /// equals LogN.
        /// </summary>
        static int GetUILogNDelta (commsProtocolTypes protocolType, commsPntsTypes pointType)
        {
            if (protocolType.In(commsProtocolTypes.eModbus, commsProtocolTypes.eModbusTCP))
            {
                switch(pointType)
                {
                    case commsPntsTypes.eModbusDscrtOut: return SHIFT_DISCRETE_OUT;
                    case commsPntsTypes.eModbusInpRegs: return SHIFT_INP_REGS;
                    case commsPntsTypes.eModbusHoldRegs: return SHIFT_HOLD_REGS;
                }
            }
            return 0;
        }
        /// <summary>
        /// Stored-to-UI conversion; GetLogNFromUI subtracts the same offset, so the two round-trip.
        /// For example, UI 30012 for an input register gives LogN 12, and 12 gives 30012 again.
        /// </summary>
        public int GetUILogN (commsProtocolTypes protocolType, commsPntsTypes pointType)
        {
            return LogN + GetUILogNDelta(protocolType, pointType);
        }
        public static int GetLogNFromUI (int uiLogN, commsProtocolTypes protocolType, commsPntsTypes pointType)
        {
            return uiLogN - GetUILogNDelta(protocolType, pointType);
        }

        [XmlAttribute("v2")] public int Class { get; set; }
        /// <summary>
        /// With both filters set, Class is written only for DNP3 with one of the three listed point
        /// types, read from PointSetId as commsPntsTypes. If either filter is null, it is written.
        /// </summary>
        public bool ShouldSerializeClass()
        {
            if (CommsProtocol != null && PointSetId != null)
                return (CommsProtocol.Value.In(commsProtocolTypes.eDNP3, commsProtocolTypes.eDNP3TCP) && PointSetId.Value.To<commsPntsTypes>().In(commsPntsTypes.eModbusDscrtOut, commsPntsTypes.eModbusDscrtIn, commsPntsTypes.eModbusInpRegs));
            return true;
        }

        [XmlAttribute("v3")] public int VarSt { get; set; }
        /// <summary>
        /// VarSt and VarEv are never written, whatever the protocol or point set.
        /// </summary>
        public bool ShouldSerializeVarSt () { return false; }
        [XmlAttribute("v4")] public int VarEv { get; set; }
        public bool ShouldSerializeVarEv () { return false; }

        [XmlAttribute("v5")] public int Deadband { get; set; }
        /// <summary>
        /// With both filters set, Deadband is written for DNP3 discrete or register inputs and for
        /// IEC/RS485Fast analog or metering points; any other combination returns false.
        /// </summary>
        public bool ShouldSerializeDeadband ()
        {
            if (CommsProtocol != null && PointSetId != null)
            {
                if ((CommsProtocol.Value.In(commsProtocolTypes.eDNP3, commsProtocolTypes.eDNP3TCP) && PointSetId.Value.To<commsPntsTypes>().In(commsPntsTypes.eModbusDscrtIn, commsPntsTypes.eModbusInpRegs)) ||
                    (CommsProtocol.Value.In(commsProtocolTypes.eIEC, commsProtocolTypes.eRS485Fast) && PointSetId.Value.To<commsPntsIECTypes>().In(commsPntsIECTypes.eAnalogIn, commsPntsIECTypes.eMetering)))
                    return true;
                return false;
            }
            return true;
        }

        [XmlAttribute("v6")] public int UDDGIdAttrib { get; set; }
        /// <summary>
        /// The two UDDG attributes are never written.
        /// </summary>
        public bool ShouldSerializeUDDGIdAttrib () { return false; }
        [XmlAttribute("v7")] public int UDDGIdCRC { get; set; }
        public bool ShouldSerializeUDDGIdCRC () { return false; }

        [XmlAttribute("v8")] public int Address { get; set; }
        /// <summary>
        /// Address is written only for the IEC and RS485Fast protocols, or always when
        /// CommsProtocol is null.
        /// </summary>
        public bool ShouldSerializeAddress ()
        {
            if (CommsProtocol != null)
                return (CommsProtocol.Value.In(commsProtocolTypes.eIEC, commsProtocolTypes.eRS485Fast));
            return true;
        }

        /// <summary>
        /// Group is a ushort, so SetChangedValue casts the incoming int. In an unchecked context
        /// 65536 becomes 0.
        /// </summary>
        [XmlAttribute("v9")] public ushort Group { get; set; }
        public bool ShouldSerializeGroup ()
        {
            if (CommsProtocol != null && PointSetId != null)
                return (CommsProtocol.Value.In(commsProtocolTypes.eIEC, commsProtocolTypes.eRS485Fast) && PointSetId.Value.To<commsPntsIECTypes>().In(commsPntsIECTypes.eBinaryIn, commsPntsIECTypes.eSetPoint, commsPntsIECTypes.eAnalogIn, commsPntsIECTypes.eMetering));
            return true;
        }

        /// <summary>
        /// Same int/bool pattern as iEnable, but used by the IEC family; DNP3 and Modbus use Enable
        /// for their "Mode" alias instead.
        /// </summary>
        [XmlAttribute("v10")] public int iMode { get; set; }
        public bool ShouldSerializeiMode()
        {
            if (CommsProtocol != null)
                return (CommsProtocol.Value.In(commsProtocolTypes.eIEC, commsProtocolTypes.eRS485Fast));
            return true;
        }
        [XmlIgnore] public bool Mode { get { return iMode > 0; } set { iMode = value ? 1 : 0; } }

        [XmlAttribute("v11")] public int iSpontaneous { get; set; }
        /// <summary>
        /// Spontaneous uses the same point-type set as Group: binary input, set point, analog input
        /// and metering.
        /// </summary>
        public bool ShouldSerializeiSpontaneous ()
        {
            if (CommsProtocol != null && PointSetId != null)
                return (CommsProtocol.Value.In(commsProtocolTypes.eIEC, commsProtocolTypes.eRS485Fast) && PointSetId.Value.To<commsPntsIECTypes>().In(commsPntsIECTypes.eBinaryIn, commsPntsIECTypes.eSetPoint, commsPntsIECTypes.eAnalogIn, commsPntsIECTypes.eMetering));
            return true;
        }
        [XmlIgnore] public bool Spontaneous { get { return iSpontaneous > 0; } set { iSpontaneous = value ? 1 : 0; } }

        [XmlAttribute("v12")] public int iRequiredSelect { get; set; }
        /// <summary>
        /// Written only for IEC binary outputs, for both select-execute and direct-execute.
        /// </summary>
        public bool ShouldSerializeiRequiredSelect ()
        {
            if (CommsProtocol != null && PointSetId != null)
                return (CommsProtocol.Value.In(commsProtocolTypes.eIEC, commsProtocolTypes.eRS485Fast) && PointSetId.Value.To<commsPntsIECTypes>().In(commsPntsIECTypes.eBinaryOutSelExe, commsPntsIECTypes.eBinaryOutDirExe));
            return true;
        }
        [XmlIgnore] public bool RequiredSelect { get { return iRequiredSelect > 0; } set { iRequiredSelect = value ? 1 : 0; } }

        [XmlAttribute("v13")] public int DeadbandAddress { get; set; }
        /// <summary>
        /// Written only for IEC analog inputs.
        /// </summary>
        public bool ShouldSerializeDeadbandAddress ()
        {
            if (CommsProtocol != null && PointSetId != null)
                return (CommsProtocol.Value.In(commsProtocolTypes.eIEC, commsProtocolTypes.eRS485Fast) && PointSetId.Value.To<commsPntsIECTypes>().In(commsPntsIECTypes.eAnalogIn));
            return true;
        }

        [XmlAttribute("v14")] public int Timeout { get; set; }
        /// <summary>
        /// Written only for IEC metering points.
        /// </summary>
        public bool ShouldSerializeTimeout ()
        {
            if (CommsProtocol != null && PointSetId != null)
                return (CommsProtocol.Value.In(commsProtocolTypes.eIEC, commsProtocolTypes.eRS485Fast) && PointSetId.Value.To<commsPntsIECTypes>().In(commsPntsIECTypes.eMetering));
            return true;
        }

        [XmlAttribute("v15")] public int ValCoeff { get; set; }
        /// <summary>
        /// Written only for DNP3 input-register points.
        /// </summary>
        public bool ShouldSerializeValCoeff ()
        {
            if (CommsProtocol != null && PointSetId != null)
                return (CommsProtocol.Value.In(commsProtocolTypes.eDNP3, commsProtocolTypes.eDNP3TCP) && PointSetId.Value.To<commsPntsTypes>().In(commsPntsTypes.eModbusInpRegs));
            return true;
        }

        /// <summary>
        /// These are runtime filters that are never persisted. PointSetId is read as commsPntsTypes
        /// or commsPntsIECTypes, depending on the protocol being checked.
        /// </summary>
        [XmlIgnore] public commsProtocolTypes? CommsProtocol { get; set; }
        [XmlIgnore] public int?                PointSetId   { get; set; }

        #region GetVal, SetVal
        /// <summary>
        /// Each protocol family has its own alias set, and "Mode" maps to Enable or to Mode
        /// depending on the family. Index and Number are returned in UI numbering. An unknown alias
        /// or another protocol returns null.
        /// </summary>
        public RC5Val GetVal (string alias, commsProtocolTypes protocolType, commsPntsTypes pointType)
        {
            if (protocolType.In(commsProtocolTypes.eDNP3, commsProtocolTypes.eDNP3TCP))
            {
                switch (alias)
                {
                    case "Mode":    return new RC5Val(Enable);
                    case "Index":   return new RC5Val(GetUILogN(protocolType, pointType));
                    case "Class":   return new RC5Val(Class);
                    case "Dband":   return new RC5Val(Deadband);
                    case "ValCoeff": return new RC5Val(ValCoeff);
                }
                return null;
            }
            if (protocolType.In(commsProtocolTypes.eModbus, commsProtocolTypes.eModbusTCP))
            {
                switch (alias)
                {
                    case "Mode":    return new RC5Val(Enable);
                    case "Number":  return new RC5Val(GetUILogN(protocolType, pointType));
                }
                return null;
            }
            if (protocolType.In(commsProtocolTypes.eIEC, commsProtocolTypes.eRS485Fast))
            {
                switch (alias)
                {
                    case "Mode":         return new RC5Val(Mode);
                    case "Address":      return new RC5Val(Address);
                    case "Group":        return new RC5Val(Group);
                    case "Spontaneous":  return new RC5Val(Spontaneous);
                    case "ReqSelect":    return new RC5Val(RequiredSelect);
                    case "Dband":        return new RC5Val(Deadband);
                    case "DbandAddr":    return new RC5Val(DeadbandAddress);
                    case "Timeout":      return new RC5Val(Timeout);
                }
            }
            return null;
        }
        /// <summary>
        /// A null change, an unknown alias or another protocol leaves the point unchanged. Index
        /// and Number arrive in UI numbering and are stored after removing the offset. For example,
        /// Modbus hold-register Number 40007 is stored as LogN 7.
        /// </summary>
        internal void SetChangedValue (RC5ValChange chng, commsProtocolTypes protocolType, commsPntsTypes pointType)
        {
            if (chng == null)
                return;

            if (protocolType.In(commsProtocolTypes.eDNP3, commsProtocolTypes.eDNP3TCP))
            {
                switch (chng.Alias)
                {
                    case "Mode":    Enable    = chng.AsBool; break;
                    case "Index":   LogN      = GetLogNFromUI(chng.AsInt, protocolType, pointType); break;
                    case "Class":   Class     = chng.AsInt; break;
                    case "Dband":   Deadband  = chng.AsInt; break;
                    case "ValCoeff": ValCoeff = chng.AsInt; break;
                }
                return;
            }
            if (protocolType.In(commsProtocolTypes.eModbus, commsProtocolTypes.eModbusTCP))
            {
                switch (chng.Alias)
                {
                    case "Mode":    Enable    = chng.AsBool; break;
                    case "Number":  LogN      = GetLogNFromUI(chng.AsInt, protocolType, pointType); break;
                }
                return;
            }
            if (protocolType.In(commsProtocolTypes.eIEC, commsProtocolTypes.eRS485Fast))
            {
                switch (chng.Alias)
                {
                    case "Mode":         Mode              = chng.AsBool; break;
                    case "Address":      Address           = chng.AsInt; break;
                    case "Group":        Group             = (ushort)chng.AsInt; break;
                    case "Spontaneous":  Spontaneous       = chng.AsBool; break;
                    case "ReqSelect":    RequiredSelect    = chng.AsBool; break;
                    case "Dband":        Deadband          = chng.AsInt; break;
                    case "DbandAddr":    DeadbandAddress   = chng.AsInt; break;
                    case "Timeout":      Timeout           = chng.AsInt; break;
                }
            }
        }
        #endregion

        /// <summary>
        /// The point type comes from the pointSetTypeId argument, but the Deadband and ValCoeff
        /// checks below call ShouldSerialize methods. Those methods read the CommsProtocol and
        /// PointSetId properties instead, and return true when either is null.
        /// </summary>
        public string ToString (commsProtocolTypes protocolType, int pointSetTypeId)
        {
            string str = "";
            str += Helper.Fill("{0}) ", PhysNo);
            // Both DNP3 and Modbus print the On/Off state and LogN in UI numbering.
            if (protocolType.In(commsProtocolTypes.eDNP3, commsProtocolTypes.eDNP3TCP, commsProtocolTypes.eModbus, commsProtocolTypes.eModbusTCP))
            {
                str += Helper.Fill("{0}; ", Enable ? "On" : "Off");
                str += Helper.Fill("LogN={0}; ", GetUILogN(protocolType, (commsPntsTypes)pointSetTypeId));
            }
            if (protocolType.In(commsProtocolTypes.eDNP3, commsProtocolTypes.eDNP3TCP))
            {
                str += Helper.Fill("Class={0}; ", Class);
                str += Helper.Fill("VarSt={0}; ", VarSt);
                str += Helper.Fill("VarEv={0}; ", VarEv);
                // Deadband is printed only when it is nonzero and the serialization filter allows
                // it.
                if (Deadband != 0 && ShouldSerializeDeadband())
                    str += Helper.Fill("Deadband={0}; ", Deadband);
                // ValCoeff is printed only when it is positive and allowed by the filter.
                if (ValCoeff > 0 && ShouldSerializeValCoeff())
                    str += Helper.Fill("ValCoeff={0}; ", ValCoeff);
                if (UDDGIdAttrib != 0 && ShouldSerializeUDDGIdAttrib())
                    str += Helper.Fill("UDDGIdAttrib={0}; ", UDDGIdAttrib);
            }
            else if (protocolType.In(commsProtocolTypes.eIEC, commsProtocolTypes.eRS485Fast))
            {
                // These per-type checks mirror the ShouldSerialize rules but use the argument
                // instead of PointSetId.
                var pntType = (commsPntsIECTypes)pointSetTypeId;
                str += Helper.Fill("Addr={0}; ", Address);
                // Prints the boolean Mode, not the raw iMode.
                str += Helper.Fill("Mo={0}; ", Mode);
                if (pntType == commsPntsIECTypes.eBinaryIn || pntType == commsPntsIECTypes.eAnalogIn || pntType == commsPntsIECTypes.eMetering || pntType == commsPntsIECTypes.eSetPoint)
                {
                    str += Helper.Fill("Grp={0}; ", Group);
                    str += Helper.Fill("Spo={0}; ", Spontaneous);
                }
                if (pntType == commsPntsIECTypes.eBinaryOutSelExe || pntType == commsPntsIECTypes.eBinaryOutDirExe)
                    str += Helper.Fill("Req={0}; ", RequiredSelect);
                if (pntType == commsPntsIECTypes.eAnalogIn || pntType == commsPntsIECTypes.eMetering)
                    str += Helper.Fill("De={0}; ", Deadband);
                if (pntType == commsPntsIECTypes.eAnalogIn)
                    str += Helper.Fill("DeA={0}; ", DeadbandAddress);
                if (pntType == commsPntsIECTypes.eMetering)
                    str += Helper.Fill("Ti={0}; ", Timeout);
            }
            return str;
        }

        /// <summary>
        /// All members are value types, including the nullable ones, so the shallow MemberwiseClone
        /// copy is fully independent of the original.
        /// </summary>
        public RC5PointCfg Clone ()
        {
            RC5PointCfg clone = (RC5PointCfg)MemberwiseClone();
            return clone;
        }
    }
}

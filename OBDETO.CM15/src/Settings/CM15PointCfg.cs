/*
 * Describes one SCADA point for the DNP3, Modbus or IEC104 protocols and decides which of its
 * settings reach XML. Protocol and PointSet are not serialized, yet the Has* properties combine
 * them to decide which protocol-specific attributes apply, and the ShouldSerialize* methods reuse
 * those flags. Both must therefore be assigned before serializing, or only the common attributes
 * are written. GetVal and SetChangedValue translate between these properties and values keyed by
 * alias, converting the stored LogN to and from the number shown to the user, which for Modbus
 * carries a register-range offset.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.CM15.Settings
{
    /// <summary>
    /// Конфигурация одной точки SCADA.
    /// </summary>
    [Serializable]
    public sealed class CM15PointCfg
    {
        /// <summary>
        /// DevLogicalNo 0 and ArrIndex -1 mean unset, and their ShouldSerialize methods leave both
        /// attributes out of XML. Protocol starts as Unknown, so every Has* flag is false until it
        /// is assigned.
        /// </summary>
        public CM15PointCfg()
        {
            DevLogicalNo = 0;
            Protocol = eCM15ScadaProtocol.Unknown;
            ArrIndex = -1;
        }

        public CM15PointCfg(Int32 dp) : this()
        {
            DP = dp;
        }

        /// <summary>
        /// Логический номер устройства.
        /// </summary>
        [XmlAttribute("DevNo")]
        public byte DevLogicalNo { get; set; }
        public bool ShouldSerializeDevLogicalNo() { return DevLogicalNo > 0; }
        /// <summary>
        /// Порядковый номер в коллекции. Должен быть уникальным только в пределах одного устройства.
        /// </summary>
        [XmlAttribute("Idx")]
        public int ArrIndex { get; set; }
        public bool ShouldSerializeArrIndex() { return ArrIndex >= 0; }
        /// <summary>
        /// Номер точки DP. Должен быть уникальным только в пределах одного устройства.
        /// </summary>
        [XmlAttribute("DP")]
        public int DP { get; set; }
        /// <summary>
        /// Признак обработки точки СКАДА: 0 - запрещена; 1 - разрешена.
        /// </summary>
        [XmlAttribute("Enable")]
        public bool Enable { get; set; }
        /// <summary>
        /// Адрес точки (номер записи в массиве ТС, ТИ, ТТ и пр.)
        /// </summary>
        [XmlAttribute("LogN")]
        public int LogN {
            get;
            set;
        }

        /// <summary>
        /// Класс приоритета: 0- входит в "0-й класс" (опрашивается при integrity Poll), 1..3 - классы.
        /// Только для протокола DNP3. Для других протоколов значение не имеет смысла.
        /// </summary>
        [XmlAttribute("Class")]
        public int Class { get; set; }

        /// <summary>
        /// Уставка изменения для посылки спонтанной точки.
        /// Только для протоколов DNP3, IEC104. Для других протоколов значение не имеет смысла.
        /// </summary>
        [XmlAttribute("DBand")]
        public Double Deadband { get; set; }

        /// <summary>
        /// Номер группы для непериодической передачи точек.
        /// Только для протокола IEC104. Для других протоколов значение не имеет смысла.
        /// </summary>
        [XmlAttribute("Group")]
        public ushort Group { get; set; }

        /// <summary>
        /// Признак разрешения непериодической передачи точки. 0 - запрещена; 1 - разрешена.
        /// Только для протокола IEC104. Для других протоколов значение не имеет смысла.
        /// </summary>
        [XmlAttribute("Spont")]
        public bool Spontaneous { get; set; }

        /// <summary>
        /// Управление требует предварительного вызова SELECT
        /// </summary>
        [XmlAttribute("ReqSel")]
        public bool RequiredSelect { get; set; }

        /// <summary>
        /// Адрес уставки изменения для посылки спонтанной точки.
        /// Только для IEC104. Для других протоколов значение не имеет смысла.
        /// </summary>
        [XmlAttribute("DBandAddr")]
        public Int32 DeadbandAddress { get; set; }

        /// <summary>
        /// Таймаут управления.
        /// Только для IEC104. Для других протоколов значение не имеет смысла.
        /// </summary>
        [XmlAttribute("Timeout")]
        public Int32 Timeout { get; set; }

        [XmlAttribute("Alias")]
        public string Alias { get; set; }

        [XmlIgnore]
        public eCM15ScadaProtocol Protocol { get; set; }
        /// <summary>
        /// Stores the point set as a nullable integer; PointSet reads and writes it as the enum.
        /// </summary>
        [XmlIgnore]
        public int? PointSetId { get; set; }
        [XmlIgnore]
        public eCM15ScadaPointSet PointSet
        {
            // A null id reads back as Unknown, and assigning Unknown stores null, so the two forms
            // stay interchangeable.
            get { return PointSetId == null ? eCM15ScadaPointSet.Unknown : (eCM15ScadaPointSet)PointSetId.Value; }
            set
            {
                if(value == eCM15ScadaPointSet.Unknown)
                    PointSetId = null;
                else
                    PointSetId = (int)value;
            }
        }
        /// <summary>
        /// True only for DNP3 points whose set In matches against binary input, binary counter or
        /// analog input; it gates the Class attribute and its ToString entry.
        /// </summary>
        [XmlIgnore]
        public bool HasClass
        {
            get 
            {
                return Protocol == eCM15ScadaProtocol.DNP3 && PointSet.In(
                    eCM15ScadaPointSet.BinInput,
                    eCM15ScadaPointSet.BinCounter,
                    eCM15ScadaPointSet.AnalogInput); 
            }
        }
        /// <summary>
        /// IEC104 only, for binary inputs, strings, analog inputs and counters; HasSpontaneous
        /// tests the same sets.
        /// </summary>
        [XmlIgnore]
        public bool HasGroup
        {
            get 
            {
                return Protocol == eCM15ScadaProtocol.IEC104 && PointSet.In(
                    eCM15ScadaPointSet.BinInput,
                    eCM15ScadaPointSet.String,
                    eCM15ScadaPointSet.AnalogInput,
                    eCM15ScadaPointSet.BinCounter); 
            }
        }
        /// <summary>
        /// Both DNP3 and IEC104 qualify, each only for binary counters and analog inputs.
        /// </summary>
        [XmlIgnore]
        public bool HasDeadband
        {
            get 
            {
                return (Protocol == eCM15ScadaProtocol.DNP3 && PointSet.In(
                            eCM15ScadaPointSet.BinCounter,
                            eCM15ScadaPointSet.AnalogInput)) ||
                        ((Protocol == eCM15ScadaProtocol.IEC104 && PointSet.In(
                            eCM15ScadaPointSet.AnalogInput,
                            eCM15ScadaPointSet.BinCounter))); 
            }
        }
        [XmlIgnore]
        public bool HasTimeout
        {
            get
            {
                // Only IEC104 binary counters carry a timeout.
                return Protocol == eCM15ScadaProtocol.IEC104 && PointSet == eCM15ScadaPointSet.BinCounter;
            }
        }
        [XmlIgnore]
        public bool HasDeadbandAddress
        {
            get
            {
                // Only IEC104 analog inputs carry a deadband address.
                return Protocol == eCM15ScadaProtocol.IEC104 && PointSet == eCM15ScadaPointSet.AnalogInput;
            }
        }
        [XmlIgnore]
        public bool HasSpontaneous
        {
            get
            {
                return Protocol == eCM15ScadaProtocol.IEC104 && PointSet.In(
                    eCM15ScadaPointSet.BinInput,
                    eCM15ScadaPointSet.String,
                    eCM15ScadaPointSet.AnalogInput,
                    eCM15ScadaPointSet.BinCounter);
            }
        }
        /// <summary>
        /// Read-only, so XmlSerializer does not write it; it only drives
        /// ShouldSerializeRequiredSelect and ToString.
        /// </summary>
        public bool HasRequiredSelect
        {
            get
            {
                return Protocol == eCM15ScadaProtocol.IEC104 && PointSet.In(
                    eCM15ScadaPointSet.BinOutput,
                    eCM15ScadaPointSet.DoubleBinCmd);
            }
        }

        /// <summary>
        /// XmlSerializer calls each ShouldSerializeX before writing member X and skips it on false,
        /// so a field that does not apply to the point's protocol and set is omitted even if it
        /// holds a value.
        /// </summary>
        public bool ShouldSerializeClass()              { return HasClass;              }
        public bool ShouldSerializeGroup()              { return HasGroup;              }
        public bool ShouldSerializeDeadband()           { return HasDeadband;           }
        public bool ShouldSerializeTimeout()            { return HasTimeout;            }
        public bool ShouldSerializeRequiredSelect()     { return HasRequiredSelect;     }
        public bool ShouldSerializeDeadbandAddress()    { return HasDeadbandAddress;    }
        public bool ShouldSerializeSpontaneous()        { return HasSpontaneous;        }
                                                        
        /// <summary>
        /// Modbus shows binary inputs, analog inputs and holding registers with offsets of 10000,
        /// 30000 and 40000; every other protocol or set has offset 0.
        /// </summary>
        private static int GetUILogNDelta(eCM15ScadaProtocol protocol, eCM15ScadaPointSet pointSet)
        {
            if(protocol == eCM15ScadaProtocol.Modbus)
            {
                switch(pointSet)
                {
                    case eCM15ScadaPointSet.BinInput:   return 10000;
                    case eCM15ScadaPointSet.AnalogInput:return 30000;
                    case eCM15ScadaPointSet.HoldingReg: return 40000;
                }
            }
            return 0;
        }
        /// <summary>
        /// Example: a Modbus analog input with LogN 12 is shown as 30012, while an IEC104 address
        /// is shown unchanged.
        /// </summary>
        public int GetUILogN(eCM15ScadaProtocol protocol, eCM15ScadaPointSet pointSet)
        {
            return LogN + GetUILogNDelta(protocol, pointSet);
        }

        /// <summary>
        /// Inverse of GetUILogN: Modbus holding register 40007 from the user gives LogN 7. There is
        /// no range check, so a Modbus value below the offset yields a negative LogN.
        /// </summary>
        public static int GetLogNFromUI(int uiLogN, eCM15ScadaProtocol protocol, eCM15ScadaPointSet pointSet)
        {
            return uiLogN - GetUILogNDelta(protocol, pointSet);
        }

        /// <summary>
        /// Uses the protocol and set passed in, not the stored Protocol and PointSet. The address
        /// alias differs per protocol (Index, Number, Address) and returns the UI number; an alias
        /// not listed for the protocol, or any protocol other than these three, gives null.
        /// </summary>
        internal CM15Val GetVal(string alias, eCM15ScadaProtocol protocol, eCM15ScadaPointSet pointSet)
        {
            if(protocol == eCM15ScadaProtocol.DNP3)
            {
                switch(alias)
                {
                    case "Mode":    return new CM15Val(Enable);
                    case "Index":   return new CM15Val(GetUILogN(protocol, pointSet));
                    case "Class":   return new CM15Val(Class);
                    case "Dband":   return new CM15Val(Deadband);
                }
                return null;
            }
            if(protocol == eCM15ScadaProtocol.Modbus)
            {
                switch(alias)
                {
                    case "Mode":    return new CM15Val(Enable);
                    case "Number":  return new CM15Val(GetUILogN(protocol, pointSet));
                }
                return null;
            }
            if(protocol == eCM15ScadaProtocol.IEC104)
            {
                switch(alias)
                {
                    case "Mode":    return new CM15Val(Enable);
                    case "Address": return new CM15Val(GetUILogN(protocol, pointSet));
                    // Group is a ushort, so it is converted to int before wrapping.
                    case "Group":   return new CM15Val((int)Group);
                    case "Spontaneous": return new CM15Val(Spontaneous);
                    case "ReqSelect": return new CM15Val(RequiredSelect);
                    case "Dband":   return new CM15Val(Deadband);
                    case "DbandAddr":   return new CM15Val(DeadbandAddress);
                    case "Timeout": return new CM15Val(Timeout);
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Mirror of GetVal: applies one change whose alias matches the protocol; a null change,
        /// unknown alias or other protocol leaves the object untouched. Address aliases pass
        /// through GetLogNFromUI, so LogN always holds the stored form.
        /// </summary>
        private void SetChangedValue(CM15ValChange chng, eCM15ScadaProtocol protocol, eCM15ScadaPointSet pointSet)
        {
            if(chng == null) return;

            if(protocol == eCM15ScadaProtocol.DNP3)
            {
                switch(chng.Alias)
                {
                    case "Mode":    Enable = chng.AsBool; break;
                    case "Index":   LogN = GetLogNFromUI(chng.AsInt, protocol, pointSet); break;
                    case "Class":   Class = chng.AsInt; break;
                    case "Dband":   Deadband = chng.AsDouble; break;
                }
                return;
            }
            if(protocol == eCM15ScadaProtocol.Modbus)
            {
                switch(chng.Alias)
                {
                    case "Mode":    Enable = chng.AsBool; break;
                    case "Number":  LogN = GetLogNFromUI(chng.AsInt, protocol, pointSet); break;
                }
                return;
            }
            if(protocol == eCM15ScadaProtocol.IEC104)
            {
                switch(chng.Alias)
                {
                    case "Mode":    Enable = chng.AsBool; break;
                    case "Address": LogN = GetLogNFromUI(chng.AsInt, protocol, pointSet); break;
                    // The int is cast to ushort, so values outside 0..65535 keep only their low 16
                    // bits unless checked arithmetic is on.
                    case "Group":   Group = (ushort)chng.AsInt; break;
                    case "Spontaneous": Spontaneous = chng.AsBool; break;
                    case "ReqSelect": RequiredSelect = chng.AsBool; break;
                    case "Dband":   Deadband = chng.AsDouble; break;
                    case "DbandAddr": DeadbandAddress = chng.AsInt; break;
                    case "Timeout": Timeout = chng.AsInt; break;
                }
                return;
            }
        }

        /// <summary>
        /// Relies on the stored Protocol and PointSet, so while Protocol is still Unknown no change
        /// is applied.
        /// </summary>
        public void SetChangedValue(CM15ValChange chng)
        {
            SetChangedValue(chng, Protocol, PointSet);
        }

        /// <summary>
        /// Declared with new, it hides object.ToString rather than overriding it, and runs only
        /// when called through a CM15PointCfg-typed reference. It prints the UI number for LogN and
        /// only fields whose Has* flag is true; e.g. an enabled Modbus binary input with DP 7 and
        /// LogN 3 gives "DP=7; Mode=True; LogN=10003; ".
        /// </summary>
        public new string ToString()
        {
            var sb = new StringBuilder();
            if(DevLogicalNo > 0) sb.AppendFormat("DevNo={0}) ", DevLogicalNo);
            if(ArrIndex >= 0) sb.AppendFormat("Idx={0}) ", ArrIndex);
            sb.AppendFormat("DP={0}; ", DP);
            sb.AppendFormat("Mode={0}; ", Enable);
            sb.AppendFormat("LogN={0}; ", GetUILogN(Protocol, PointSet));
            if(HasClass) sb.AppendFormat("Class={0}; ", Class);
            if(HasGroup) sb.AppendFormat("Group={0}; ", Group);
            if(HasSpontaneous) sb.AppendFormat("Spont={0}; ", Spontaneous);
            if(HasRequiredSelect) sb.AppendFormat("ReqSel={0}; ", RequiredSelect);
            if(HasDeadband) sb.AppendFormat("DBand={0}; ", Deadband);
            if(HasDeadbandAddress) sb.AppendFormat("DBandAddr={0}; ", DeadbandAddress);
            if(HasTimeout) sb.AppendFormat("Timeout={0}; ", Timeout);
            return sb.ToString();
        }
        #region ICloneable Members

        /// <summary>
        /// A memberwise copy suffices: every property is a value type, a nullable int or an
        /// immutable string, so nothing mutable is shared with the original.
        /// </summary>
        public CM15PointCfg Clone()
        {
            CM15PointCfg res = (CM15PointCfg)this.MemberwiseClone();
            return res;
        }

        #endregion
    }
}

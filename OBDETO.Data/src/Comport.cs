/*
 * Serial port settings are kept as XML-serialisable properties and exposed to the generic settings
 * interface by node alias. GetVal picks a property by the node's Alias and wraps its value as a
 * numeric string in an ICMVal carrying the node's LastDS and LastDP. SetVal runs the same alias
 * table in reverse, converting the incoming object through ToEnum or ToUint before assigning.
 * CreateDefault builds a filled-in instance, and Clone copies one. The remaining interface members
 * are implemented explicitly and throw. UIValInfo pairs a format string with a value.
 */
using System;
using MellaVan.Data;
using MellaVan.Data.Dto;
using MellaVan.Data.DAL;
using System.Xml.Serialization;
using System.Collections.Generic;
using CYDENOR.Common;
using OBDETO.Data.UDDG;
using OBDETO.Data.Nodes;
using OBDETO.Data.TCC;

namespace OBDETO.Data
{
    /// <summary>
    /// The root element name has to match what stored files contain. Every property below is
    /// written as an attribute of this single element, not as a child element.
    /// </summary>
    [Serializable, XmlRoot("COMPortSettings")]
    public class CMComPortSettings : ICMSettings
    {
        #region Constants

        private const String ROOT_TAG = "COMPortSettings";

        #endregion


        #region C'tor

        /// <summary>
        /// The parameterless constructor is what XmlSerializer uses. It leaves every enum at its
        /// zero value and every time at 0, unlike CreateDefault.
        /// </summary>
        public CMComPortSettings() { }

        /// <summary>
        /// Default port settings. The times are stored as uint and no unit is stated here.
        /// </summary>
        public static CMComPortSettings CreateDefault()
        {
            // Each call builds a new instance, so a caller can change the result without affecting
            // later defaults. The defaults are 115200 baud, full duplex, no parity, one stop bit,
            // and every handshake line set to Ignore.
            CMComPortSettings stngs = new CMComPortSettings()
            {
                BaudRate = eBaudRate._115200,
                DuplexMode = eDuplexModes.Full,
                Parity = eParityControl.None,
                StopBits = eStopBits._1,
                DTRMode = eDTRModes.Ignore,
                DTROnLevel = eDTR_RTSOnLevels.High,
                DTRLowTime = 500,
                RTSMode = eRTSModes.Ignore,
                RTSOnLevel = eDTR_RTSOnLevels.High,
                DSRMode = eCTS_DSR_DCDModes.Ignore,
                CTSMode = eCTS_DSR_DCDModes.Ignore,
                DCDMode = eCTS_DSR_DCDModes.Ignore,
                InactivityTime = 15,
                DCDFallTime = 700,
                TransmissionDelay = 50,
                PreTransmissionTime = 10,
                PostTransmissionTime = 10
            };
            return stngs;
        }


        #endregion

        #region Properties

        /// <summary>
        /// Attribute names must match the aliases used in GetVal and SetVal and the stored XML;
        /// renaming one breaks files that already exist.
        /// </summary>
        [XmlAttribute("Baud")]
        public eBaudRate BaudRate { get; set; }
        [XmlAttribute("DuplexType")]
        public eDuplexModes DuplexMode { get; set; }
        [XmlAttribute("Parity")]
        public eParityControl Parity { get; set; }
        [XmlAttribute("StopBits")]
        public eStopBits StopBits { get; set; }
        [XmlAttribute("DTR")]
        public eDTRModes DTRMode { get; set; }
        [XmlAttribute("DTROnLevel")]
        public eDTR_RTSOnLevels DTROnLevel { get; set; }
        [XmlAttribute("DTRLowTime")]
        public uint DTRLowTime { get; set; }
        [XmlAttribute("RTSMode")]
        public eRTSModes RTSMode { get; set; }
        [XmlAttribute("RTSOnLevel")]
        public eDTR_RTSOnLevels RTSOnLevel { get; set; }
        [XmlAttribute("DSR")]
        public eCTS_DSR_DCDModes DSRMode { get; set; }
        [XmlAttribute("CTS")]
        public eCTS_DSR_DCDModes CTSMode { get; set; }
        [XmlAttribute("DCD")]
        public eCTS_DSR_DCDModes DCDMode { get; set; }
        /// <summary>
        /// Here the XML name differs from the property name, as it also does for DuplexType,
        /// TxDelay, PreTxTime and PostTxTime. The GetVal and SetVal cases use the XML name, not the
        /// property name.
        /// </summary>
        [XmlAttribute("PortInactivityTime")]
        public uint InactivityTime { get; set; }
        [XmlAttribute("DCDFallTime")]
        public uint DCDFallTime { get; set; }
        [XmlAttribute("TxDelay")]
        public uint TransmissionDelay { get; set; }
        [XmlAttribute("PreTxTime")]
        public uint PreTransmissionTime { get; set; }
        [XmlAttribute("PostTxTime")]
        public uint PostTransmissionTime { get; set; }

        #endregion

        #region Clone

        public CMComPortSettings Clone()
        {
            // All members are value types, so a shallow copy is fully independent.
            return (CMComPortSettings)MemberwiseClone();
        }

        #endregion

        #region GetVal

        /// <summary>
        /// Overload resolution splits the properties. The uint ones bind here, while the enum ones
        /// are boxed to Enum and bind to the overload below. For example, DTRLowTime of 500 becomes
        /// the string "500" tagged as num.
        /// </summary>
        private static ICMVal CreateCMVal(StructTreeNode node, UInt32 val)
        {
            return new CMVal(node.LastDS, node.LastDP, val.ToString()) { Atom = eAtomTypes.num };
        }

        /// <summary>
        /// Both overloads return a value built from a string, so later SetVal calls do not change
        /// an ICMVal already handed out.
        /// </summary>
        private static ICMVal CreateCMVal(StructTreeNode node, Enum val)
        {
            // Enums are sent as their integer value, so reordering enum members changes what is
            // stored and read.
            var res = new CMVal(node.LastDS, node.LastDP, Helper.ToInt(val).ToString())
            {
                Atom = eAtomTypes.num
            };
            return res;
        }

        #endregion GetVal

        #region SetVal

        /// <summary>
        /// The conversion runs in two steps, object to int and then int to T. A boxed long 3 or the
        /// string "3" both reach Helper.To as 3. A double is rounded to the nearest integer, with
        /// halves going to even, so 2.5 becomes 2. Convert.ToInt32 on a null object reference
        /// returns 0.
        /// </summary>
        private static T ToEnum<T>(object obj)
        {
            // Convert.ToInt32 throws on null or non-numeric input and on overflow. Whether an
            // undefined integer is rejected depends on Helper.To.
            var intVal = Convert.ToInt32(obj);
            return Helper.To<T>(intVal);
        }

        /// <summary>
        /// A numeric string such as "500" is parsed. A double such as 12.6 rounds to 13. A null
        /// object reference gives 0 through Convert.ToUInt32(object).
        /// </summary>
        private static UInt32 ToUint(object obj)
        {
            // Negative or too-large values throw OverflowException rather than wrapping.
            return Convert.ToUInt32(obj);
        }

        #endregion SetVal

        #region ICMSettings

        /// <summary>
        /// Returns null for a null node or an unknown alias, so callers cannot tell these apart.
        /// fwVer, throwExcp and noCache are ignored.
        /// </summary>
        public ICMVal GetVal(StructTreeNode node, Version fwVer, bool throwExcp = false, bool noCache = false)
        {
            // The guard means GetVal never throws on a null node. In that case it returns null,
            // just as it does for an alias it does not know.
            if (node == null) return null;
            // String switch cases compare ordinally and are case-sensitive, so "baud" falls
            // through to default and yields null.
            switch (node.Alias)
            {
                //---------------
                case "Baud": return CreateCMVal(node, BaudRate);
                case "DuplexType": return CreateCMVal(node, DuplexMode);
                case "Parity": return CreateCMVal(node, Parity);
                case "StopBits": return CreateCMVal(node, StopBits);
                case "DTR": return CreateCMVal(node, DTRMode);
                case "DTROnLevel": return CreateCMVal(node, DTROnLevel);
                // This is the first case that uses the uint overload. Every case above it passes
                // an enum.
                case "DTRLowTime": return CreateCMVal(node, DTRLowTime);
                case "RTSMode": return CreateCMVal(node, RTSMode);
                case "RTSOnLevel": return CreateCMVal(node, RTSOnLevel);
                case "DSR": return CreateCMVal(node, DSRMode);
                case "CTS": return CreateCMVal(node, CTSMode);
                case "DCD": return CreateCMVal(node, DCDMode);
                case "PortInactivityTime": return CreateCMVal(node, InactivityTime);
                case "DCDFallTime": return CreateCMVal(node, DCDFallTime);
                case "TxDelay": return CreateCMVal(node, TransmissionDelay);
                case "PreTxTime": return CreateCMVal(node, PreTransmissionTime);
                case "PostTxTime": return CreateCMVal(node, PostTransmissionTime);
                //---------------
                default: return null;
            }

        }

        /// <summary>
        /// Unlike GetVal this does not check node for null, and an unknown alias is silently
        /// ignored.
        /// </summary>
        public void SetVal(StructTreeNode node, Version fwVer, object val, bool userInput)
        {
            // A null node throws NullReferenceException here, before any property is touched.
            // fwVer and userInput have no effect on what is assigned.
            switch (node.Alias)
            {
                //---------------
                case "Baud": BaudRate = ToEnum<eBaudRate>(val); break;
                case "DuplexType": DuplexMode = ToEnum<eDuplexModes>(val); break;
                case "Parity": Parity = ToEnum<eParityControl>(val); break;
                case "StopBits": StopBits = ToEnum<eStopBits>(val); break;
                case "DTR": DTRMode = ToEnum<eDTRModes>(val); break;
                case "DTROnLevel": DTROnLevel = ToEnum<eDTR_RTSOnLevels>(val); break;
                // The conversion runs before the assignment. If ToUint throws, the property keeps
                // its previous value. Each call changes at most one property.
                case "DTRLowTime": DTRLowTime = ToUint(val); break;
                case "RTSMode": RTSMode = ToEnum<eRTSModes>(val); break;
                case "RTSOnLevel": RTSOnLevel = ToEnum<eDTR_RTSOnLevels>(val); break;
                case "DSR": DSRMode = ToEnum<eCTS_DSR_DCDModes>(val); break;
                case "CTS": CTSMode = ToEnum<eCTS_DSR_DCDModes>(val); break;
                case "DCD": DCDMode = ToEnum<eCTS_DSR_DCDModes>(val); break;
                case "PortInactivityTime": InactivityTime = ToUint(val); break;
                case "DCDFallTime": DCDFallTime = ToUint(val); break;
                case "TxDelay": TransmissionDelay = ToUint(val); break;
                case "PreTxTime": PreTransmissionTime = ToUint(val); break;
                case "PostTxTime": PostTransmissionTime = ToUint(val); break;
                    //---------------
            }
        }

        /// <summary>
        /// The kind is fixed and does not depend on any property value.
        /// </summary>
        public eCMSettingsKinds Kind { get { return eCMSettingsKinds.Current; } }

        /// <summary>
        /// No firmware version is kept, so every wko gives null.
        /// </summary>
        public String GetFwVersion(eWellknownObjects wko) { return null; }


        #region reflection
        /// <summary>
        /// This type supports only value get/set; every other ICMSettings member throws
        /// NotSupportedException.
        /// </summary>
        ICMValChange[] ICMSettings.GetChanges(bool notSaved)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// These members are implemented explicitly, so they can only be called through an
        /// ICMSettings reference and are hidden on the class type.
        /// </summary>
        void ICMSettings.SaveChanges(IWellknownObjectStorage storage, IEnumerable<ICMValChange> changesToSave)
        {
            throw new NotSupportedException();
        }

        void ICMSettings.Save(IWellknownObjectStorage storage, String fwVer)
        {
            throw new NotSupportedException();
        }

        DateTime? ICMSettings.GetTime(eWellknownObjects wko)
        {
            throw new NotSupportedException();
        }

        List<eWellknownObjects> ICMSettings.SavePreparedFiles(RecloserNode recloser, String[] selectedPaths, IEnumerable<StructTreeNode> nodes, Metabase meta)
        {
            throw new NotSupportedException();
        }

        void ICMSettings.MergeWithLastRead(IWellknownObjectStorage storage, eWellknownObjects wko, ICMSettings lastReadStngs, StructTree cmProfile, int rcType)
        {
            throw new NotSupportedException();
        }

        TCCLibrary[] ICMSettings.GetTCCLibs()
        {
            throw new NotSupportedException();
        }

        String[] ICMSettings.GetReferencedTCCLibKeys(int rcType)
        {
            throw new NotSupportedException();
        }

        UDDGData ICMSettings.GetUDDG()
        {
            throw new NotSupportedException();
        }

        bool ICMSettings.Exists(eWellknownObjects wko)
        {
            throw new NotSupportedException();
        }

        Dictionary<int, string> ICMSettings.GetUDNames(IWellknownObjectStorage storage)
        {
            throw new NotSupportedException();
        }

        TCCLibrary ICMSettings.GetTCCLib(String uniqueKey)
        {
            throw new NotSupportedException();
        }

        String ICMSettings.GetTCCLibName(String uniqueKey)
        {
            throw new NotSupportedException();
        }

        void ICMSettings.SetRCType(Int32 rcType)
        {
            throw new NotSupportedException();
        }

        void ICMSettings.MergeChanges(Int32 rcType, string fwVerStr)
        {
            throw new NotSupportedException();
        }

        int ICMSettings.GetRCType()
        {
            throw new NotSupportedException();
        }

        void ICMSettings.SetFuncConf(CMFuncConf funcConf)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Even though Clone exists on the concrete type, this interface route throws, so a caller
        /// that holds only an ICMSettings cannot copy these settings this way.
        /// </summary>
        ICMSettings ICMSettings.CloneForMergeChanges()
        {
            throw new NotSupportedException();
        }
        #endregion reflection
        #endregion
    }

    /// <summary>
    /// Both properties have private setters, so an instance cannot be changed once the constructor
    /// has run. Value is untyped, and Format is kept alongside it as given.
    /// </summary>
    public class UIValInfo
    {
        /// <summary>
        /// Neither argument is checked, so null is stored as is for either one.
        /// </summary>
        public UIValInfo(String format, Object value)
        {
            this.Format = format;
            this.Value = value;
        }

        /// <summary>
        /// Формат возвращаемого значения
        /// </summary>
        public String Format { get; private set; }
        /// <summary>
        /// Значение параметра
        /// </summary>
        public Object Value { get; private set; }
    }
}

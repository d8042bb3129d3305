using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Settings;
using OBDETO.Data.UDDG;
using MellaVan.Data;

namespace OBDETO.CM15.Settings
{
    /// <summary>
    /// System (device parameters) settings.
    /// </summary>
    [Serializable, XmlRoot(ROOT_TAG)]
    public sealed class CM15SystemSettings:CM15BaseSettings
    {
        /// <summary>The XML root node name.</summary>
        public const string ROOT_TAG = "CM15SysSettings";
        /// <summary>The path which is included in dp names.</summary>
        public const string PATHMARKER = ".Sys.";

        /// <summary>
        /// Initializes a new instance of the <see cref="CM15SystemSettings"/> class.
        /// </summary>
        public CM15SystemSettings()
        {
            // The timestamp is taken from local time at construction, not from the device data.
            this.Time = DateTime.Now;
            this.Values = new List<CM15Val>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CM15SystemSettings"/> class using given firmwere version.
        /// </summary>
        /// <param name="fwVer">FW version in format 'C00'.</param>
        public CM15SystemSettings(string fwVer)
          : this()
        {
            this.SetFwVer(fwVer);
        }

        public override eWellknownObjects Wko { get { return eWellknownObjects.SysU3P; } }
        /// <summary>Gets the XML node filter, that is part of DP path, so XmlSerializer will not serialize all object, but only part with specified path.</summary>
        public override string NodeFilter { get { return PATHMARKER; } }

        /// <summary>
        /// The first two bytes hold the structure version, which selects the size and layout; bytes
        /// beyond svi.Size are ignored and a shorter array makes Array.Copy throw.
        /// </summary>
        public static CM15SystemSettings Create(byte[] bytes, Metabase meta, eCM15RecloserType rcType, int? subFunc)
        {
            if(bytes == null) { throw new ArgumentNullException("bytes"); }
            ushort objVer = BitConverter.ToUInt16(bytes, 0);
            StructVerInfo svi = CM15ObjVersions.GetStructInfo(eWellknownObjects.SysU3P, objVer);
            byte[] buff = new byte[svi.Size]; Array.Copy(bytes, buff, svi.Size);
            object settStruct = CM15ObjVersions.CreateStructInstance(eWellknownObjects.SysU3P, buff);
            CM15SystemSettings rv = new CM15SystemSettings();
            rv.ObjVersion = objVer;
            var dpas = CM15StructSerializer.GetDPAs(svi.Type);
            rv.Values = CM15Val.GetValues(ref settStruct, dpas);

            // yes, eCM15RecloserType.SingleP could be 'fixed' in future version 
            // when it is fully functional, then rcType will have invalid value
            eCM15Type flavor = (eCM15Type)(-1);
            // Flavor stays at -1 when DP 901/5 is absent, so neither two-phase remap below can
            // fire.
            CM15Val val = rv.GetVal(null, null, 901, 5); // DP flavor
            if(val != null) { flavor = (eCM15Type)val.AsInt; }
            val = rv.GetVal(null, null, 901, 3);
            if(val != null)
            {
                eCM15RecloserType type = (eCM15RecloserType)val.AsInt;
                // The type stored in the data wins over the caller's rcType unless the stored
                // value is Unknown.
                if(type != rcType && type!=eCM15RecloserType.Unknown) { rcType = type; }
                // A three-phase device of flavor Type1 is shown in the GUI as the two-phase
                // variant; the value is rewritten so later edits and serialization see the GUI
                // type.
                if(type == eCM15RecloserType.ThreePhase && flavor==eCM15Type.Type1)
                {
                    rcType = eCM15RecloserType.TwoPhaseIN1;
                    val.SetValue((int)rcType);
                }
                else if(type == eCM15RecloserType.ThreePhaseIN && flavor == eCM15Type.Type1)
                {
                    rcType = eCM15RecloserType.TwoPhaseDIN1;
                    val.SetValue((int)rcType);
                }
            }
            // Must run after the recloser type is resolved, since enum conversion depends on
            // rcType.
            rv.ConvertProblemEnumValuesFromFw(meta, rcType, subFunc); // converts enums with fw<->gui value differences from FW to GUI
            return rv;
        }

        /// <summary>
        /// Reverse of Create: GUI-only recloser types are folded back to the firmware pair of type
        /// and Type1 flavor before the struct is filled.
        /// </summary>
        private BinarySettings ToBinaryStruct(int objVer, Metabase meta, eCM15RecloserType rcType, int? subFunc)
        {
            var svi = CM15ObjVersions.GetStructInfo(this.Wko, objVer);
            object settStruct = Activator.CreateInstance(svi.Type);
            (settStruct as BinarySettings).ObjVersion = (ushort)objVer;
            (settStruct as IInitializable).Init(rcType);
            var dpas = CM15StructSerializer.GetDPAs(svi.Type);
            //update
            Dictionary<DataPointAttribute, object> vals = CollectDPAValuesAndFixEnums(dpas, objVer, meta, rcType, subFunc);
            // These overrides are applied after collecting values so they replace whatever type
            // and flavor the edited values held.
            if(rcType == eCM15RecloserType.TwoPhaseIN1)
            {
                CM15StructSerializer.SetDpaValue(901, 3, (byte)eCM15RecloserType.ThreePhase, vals, dpas);
                CM15StructSerializer.SetDpaValue(901, 5, (byte)eCM15Type.Type1, vals, dpas);
            }
            else
            if(rcType == eCM15RecloserType.TwoPhaseDIN1)
            {
                CM15StructSerializer.SetDpaValue(901, 3, (byte)eCM15RecloserType.ThreePhaseIN, vals, dpas);
                CM15StructSerializer.SetDpaValue(901, 5, (byte)eCM15Type.Type1, vals, dpas);
            }
            else
            if((int)rcType >= 100)
            {
                // Any other type numbered 100 or above has no firmware encoding, so serialization
                // refuses rather than writing an invalid type byte.
                throw new Exception("Fix RCType before serialize system settings to binary format");
            }
            CM15StructSerializer.SetDPAValues(ref settStruct, vals);
            return settStruct as BinarySettings;
        }

        /// <summary>Gets the specific structure, converted to binary form (one that is transfered between master and recloser).</summary>
        /// <param name="objVer">The wanted version of structure.</param>
        /// <param name="meta">The meta enum values definitions.</param>
        /// <param name="rcType">Type of the recloser.</param>
        /// <param name="subFunc">The settings subfunction</param>
        /// <returns>Binary form of system structure.</returns>
        public override byte[] ToBinary(int objVer, Metabase meta, eCM15RecloserType rcType, int? subFunc)
        {
            BinarySettings settStruct = ToBinaryStruct(objVer, meta, rcType, subFunc);
            return Helper.StructToByteArray(settStruct);
        }

        /// <summary>
        /// Creates copy of this instance.
        /// </summary>
        /// <returns>Copy of this instance.</returns>
        public CM15SystemSettings Clone()
        {
            // The value list is copied separately so edits on the copy do not reach this
            // instance's values.
            CM15SystemSettings dest = (CM15SystemSettings)this.MemberwiseClone();
            dest.Values = this.CloneValues();
            return dest;
        }
        protected override CM15BaseSettings CloneInternal() { return Clone(); }
    }
}

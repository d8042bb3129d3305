/*
 * Energy meter settings: the DS/DP value list of the base class plus a passive and an active
 * tariff schedule held as objects. Create reads the object version from the first two bytes,
 * checks the byte length against that version's structure, falls back to a structure matched by
 * length, and fills Values from the structure fields; non-empty schedule bytes are parsed from
 * YAML. GetVal serves schedule fields as synthetic values before falling back to the DS/DP lookup,
 * and Clone deep-copies the values and schedules for the base class's conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Settings;
using MellaVan.Data;
using MellaVan.Data.Dto;
using MellaVan.Data.DAL;
using OBDETO.Data;
using System.Xml;

namespace OBDETO.CM15.Settings
{
    /// <summary>
    /// Energy meter component wrapper
    /// </summary>
    [Serializable]
    [XmlRoot(ROOT_TAG)]
    public sealed class CM15EnergyMeterSettings : CM15BaseSettings
    {
        public const string ROOT_TAG = "CM15EnergyMeterSettings";
        /// <summary>
        /// Returned as NodeFilter, so enum conversion covers only nodes nested under the energy
        /// meter.
        /// </summary>
        public const string PATHMARKER = ".EnergyMeter.";
        /// <summary>
        /// Without the trailing dot it also matches a path that ends in ".EnergyMeter" itself.
        /// </summary>
        public const string PATHMARKER2 = ".EnergyMeter"; //To get all structure data including root values

        /// <summary>
        /// Values starts empty rather than null, and Time is the local time of creation.
        /// </summary>
        public CM15EnergyMeterSettings()
        {
            this.Time = DateTime.Now;
            this.Values = new List<CM15Val>();
        }

        public CM15EnergyMeterSettings(string fwVer)
            : this()
        {
            // Sets ObjVersion from the firmware version; a null string gives the newest comms
            // version.
            SetFwVer(fwVer);
        }

        public override eWellknownObjects Wko { get { return CYDENOR.Common.eWellknownObjects.EnergyMeter; } }
        public override string NodeFilter { get { return PATHMARKER; } }

        #region Specific properties for EnergyMeter

        [XmlElement("PassiveTariffSchedule")]
        public CATariffSchedule PassiveTariffSchedule { get; set; }

        [XmlElement("ActiveTariffSchedule")]
        public CATariffSchedule ActiveTariffSchedule { get; set; }
        #endregion

        /// <summary>
        /// Bytes shorter than two throw from BitConverter before any size check is made.
        /// </summary>
        public static CM15EnergyMeterSettings Create(byte[] bytes, Metabase meta, eCM15RecloserType rcType, int? subFunc, byte[] passiveTariffSchedule, byte[] activeTariffSchedule)
        {
            if (bytes == null)
                throw new ArgumentNullException("bytes");

            //Parse from loader...
            ushort ver = BitConverter.ToUInt16(bytes, 0);
            var info = CM15ObjVersions.GetStructInfo(eWellknownObjects.EnergyMeter, ver);

            // Example: if the header names a version whose structure size differs from the byte
            // length, the structure whose size equals the length is used instead; if none matches,
            // the error reports both the actual and the expected size.
            if (info.Size != bytes.Length)
            {
                var expectedSize = info.Size;
                info = CM15ObjVersions.GetStructInfoBySize(eWellknownObjects.EnergyMeter, bytes.Length);
                if (info == null)
                    throw new Exception(Helper.Fill("Unknown size={0} for EneryMeterSettings struct v{1}, must be {2}", bytes.Length, ver, expectedSize));
            }

            var stng = CM15ObjVersions.CreateStructInstance(eWellknownObjects.EnergyMeter, bytes);
            var settings = new CM15EnergyMeterSettings();
            // ObjVersion keeps the version read from the header even when the structure type was
            // chosen by size.
            settings.ObjVersion = ver;
            var dpaAttrs = CM15StructSerializer.GetDPAs(info.Type);
            settings.Values = CM15Val.GetValues(ref stng, dpaAttrs);

            // Null or empty schedule bytes leave the property null; a parse error is rethrown
            // naming which schedule failed.
            if (Helper.IsNotEmpty(passiveTariffSchedule))
            {
                try
                {
                    settings.PassiveTariffSchedule = CM15CATariffSchedule.GenericFromYAMLbytes(passiveTariffSchedule);
                }
                catch (Exception e)
                {
                    throw new Exception("Passive tariff schedule deserialization error", e);
                }
            }

            if (Helper.IsNotEmpty(activeTariffSchedule))
            {
                try
                {
                    settings.ActiveTariffSchedule = CM15CATariffSchedule.GenericFromYAMLbytes(activeTariffSchedule);
                }
                catch (Exception e)
                {
                    throw new Exception("Active tariff schedule deserialization error", e);
                }
            }
            return settings;
        }

        /// <summary>
        /// Serializes both schedules, keyed by their setting kind.
        /// </summary>
        internal Dictionary<eCM15Stngs, byte[]> TariffSchedulesToBinary()
        {
            var res = new Dictionary<eCM15Stngs, byte[]>();

            res.Add(eCM15Stngs.PassiveTariffSchedule, CM15CATariffSchedule.GenericToYAMLbytes(PassiveTariffSchedule));
            res.Add(eCM15Stngs.ActiveTariffSchedule, CM15CATariffSchedule.GenericToYAMLbytes(ActiveTariffSchedule));
            return res;
        }

        internal byte[] PassiveTariffScheduleToBinary()
        {
            return CM15CATariffSchedule.GenericToYAMLbytes(PassiveTariffSchedule);
        }

        /// <summary>
        /// Get value by latest DS/DP from this structure (may return null)
        /// </summary>
        public override CM15Val GetVal(string path, string alias, int? lastDS, int? lastDP, bool throwExcp = false)
        {
            // The whole passive schedule is returned as one serialized string value. DS and DP
            // default to 0 when none is given, as the key of its change (CM15ValChange.GetUniqueKey) has them.
            if (alias == "PassiveTariffSchedule")
                return new CM15Val(lastDS ?? 0,
                                    lastDP ?? 0, (PassiveTariffSchedule == null) ? null : Helper.SerializeToString(this.PassiveTariffSchedule, true, false, true));
            else
            {
                // For other aliases the schedule is chosen by path segment, with passive checked
                // first.
                CATariffSchedule current = null;
                if (path.Contains(".PassiveTariffSchedule."))
                    current = this.PassiveTariffSchedule;
                else if (path.Contains(".ActiveTariffSchedule."))
                    current = this.ActiveTariffSchedule;

                // DS 20000 addresses schedule fields: DP 1 is the name, DP 2 the date part of the
                // activation time, DP 3 the full activation time. Other DPs, or no schedule, fall
                // through to the base lookup.
                if (lastDS == 20000 && current != null)
                {
                    if (lastDP == 1)
                        return new CM15Val(lastDS.Value, lastDP.Value, current.Name);
                    else if (lastDP == 2)
                        return new CM15Val(lastDS.Value, lastDP.Value, current.ActivationDate.Date);
                    else if (lastDP == 3)
                        return new CM15Val(lastDS.Value, lastDP.Value, current.ActivationDate);
                }
            }
            return base.GetVal(path, alias, lastDS, lastDP, throwExcp);
        }

        #region Utils

        /// <summary>
        /// Creates a deep copy of object
        /// </summary>
        public CM15EnergyMeterSettings Clone()
        {
            // MemberwiseClone shares references, so Values and both schedules are replaced by
            // copies; other reference fields stay shared.
            var settings = (CM15EnergyMeterSettings)this.MemberwiseClone();
            settings.Values = base.CloneValues();
            if (this.PassiveTariffSchedule != null)
                settings.PassiveTariffSchedule = PassiveTariffSchedule.Clone();

            if (this.ActiveTariffSchedule != null)
                settings.ActiveTariffSchedule = ActiveTariffSchedule.Clone();
            return settings;
        }

        protected override CM15BaseSettings CloneInternal()
        {
            return Clone();
        }
        #endregion

    }
}

/*
 * Wraps UDDG data as a settings object that can be saved and cloned, built either from CM18 UDDG
 * settings or from ready-made UDDGData. Value reads are delegated to CMUddgExportNode, and
 * filtering works on the schemes identified by the nodes' last DS numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;
using MellaVan.Data.Dto;
using OBDETO.Data.UDDG;
using MellaVan.Data;

namespace OBDETO.CM18.Settings.UDDG
{
    [Serializable]
    [XmlRoot("CM18UddgData")]
    public sealed class CM18UddgDataWrapper : CM18BaseSettings
    {
        #region Конастанты

        public const string ROOT_TAG = "CM18UddgData";
        internal const string PATHMARKER = ".UDDG.";

        #endregion

        #region Конструкторы

        /// <summary>
        /// New data gets the current time and an empty UDDGData, so IsEmpty is true until schemes
        /// are added.
        /// </summary>
        public CM18UddgDataWrapper()
        {
            this.Time = DateTime.Now;
            this.Data = new UDDGData();
        }

        public CM18UddgDataWrapper(string fwVer)
            : this()
        {
            this.SetFwVer(fwVer);
        }

        #endregion

        #region Свойства

        /// <summary>
        /// Well-known object
        /// </summary>
        public override eWellknownObjects Wko
        {
            get
            {
                return eWellknownObjects.cm18Uddg;
            }
        }

        /// <summary>
        /// Node paths containing ".UDDG." belong to this settings object.
        /// </summary>
        public override string NodeFilter
        {
            get { return PATHMARKER; }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Copies time, firmware string and object version, then converts the settings. An empty
        /// firmware string converts with a null version; a non-empty one must be parseable by
        /// System.Version or the constructor throws.
        /// </summary>
        public static CM18UddgDataWrapper Create(CM18UddgSettings stngs)
        {
            CM18UddgDataWrapper stngsWrapper = new CM18UddgDataWrapper();

            stngsWrapper.Time = stngs.Time;
            stngsWrapper.FwVerStr = stngs.FwVerStr;
            stngsWrapper.ObjVersion = stngs.ObjVersion;

            Version cmFwVer = Helper.IsEmpty(stngs.FwVerStr) ? null : new Version(stngs.FwVerStr);
            stngsWrapper.Data = CM18UddgHelper.ConvertToUDDGData(stngs, cmFwVer);

            return stngsWrapper;
        }

        /// <summary>
        /// Only Time and Data are set; the firmware version stays unset.
        /// </summary>
        public static CM18UddgDataWrapper Create(UDDGData data)
        {
            CM18UddgDataWrapper stngsWrapper = new CM18UddgDataWrapper();

            stngsWrapper.Time = DateTime.Now;
            stngsWrapper.Data = data;

            return stngsWrapper;
        }

        #endregion

        #region Данные

        [XmlElement("Data")]
        public UDDGData Data { get; set; }

        #endregion

        #region Абстрактные методы и св-ва

        /// <summary>
        /// A stored value is returned when the export node finds one. For UDDG slot paths with both
        /// DS and DP known, a missing "Name" becomes an empty string and a missing "Commands"
        /// becomes "?"; anything else gives null.
        /// </summary>
        public override CM18Val GetVal(string path, string alias, string lastDS, string lastDP, bool throwExcp = false)
        {
            ICMVal val = CMUddgExportNode.GetVal(this.Data, path, alias, lastDS, lastDP, throwExcp);
            if (val != null)
            {
                return new CM18Val(val.DS, val.DP, val.Val);
            }

            if (Metabase.IsUDDGSlotPath(path) && lastDS != null && lastDP != null)
            {
                if (alias == "Name")
                {
                    return new CM18Val(lastDS, lastDP, string.Empty);
                }
                else if (alias == "Commands")
                {
                    return new CM18Val(lastDS, lastDP, "?");
                }
            }

            return null;
        }

        public override void SortValues()
        {
            if (this.Data != null)
            {
                this.Data.SortValues();
            }
        }

        /// <summary>
        /// The distinct scheme ids are taken from the nodes' numeric last DS; nodes without one add
        /// no id. These ids are passed to FilterSchemes.
        /// </summary>
        public override void FilterValues(IEnumerable<StructTreeNode> nodes)
        {
            if (this.Data != null && nodes != null)
            {
                int[] schemeIds = nodes.Where(o => o.iLastDS != null).Select(o => o.iLastDS.Value).Distinct().ToArray();
                this.Data.FilterSchemes(schemeIds);
            }
        }

        #endregion

        #region Clone

        /// <summary>
        /// The shallow copy shares Data until it is replaced by a clone; a null Data stays null in
        /// the copy.
        /// </summary>
        public CM18UddgDataWrapper Clone()
        {
            CM18UddgDataWrapper res = (CM18UddgDataWrapper)this.MemberwiseClone();
            if (this.Data != null)
            {
                res.Data = this.Data.Clone();
            }

            return res;
        }

        protected override CM18BaseSettings CloneInternal()
        {
            return Clone();
        }

        #endregion

        #region Implementation of CM18BaseSettings

        /// <summary>
        /// Empty means no data, a null scheme array or zero schemes.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                return Data == null || Data.Schemes == null || Data.Schemes.Length == 0;
            }
        }

        #endregion
    }
}

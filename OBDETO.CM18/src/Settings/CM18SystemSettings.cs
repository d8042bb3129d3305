/*
 * System-settings response, serialized under the CM18SysSettings root and bound to the
 * CM18_Sys_Sett_Req object, with ".Sys." as its node filter. A new instance is stamped with the
 * current local time and an empty value list. The fwVer overload also stores the firmware string
 * through the virtual SetFwVer.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using CYDENOR.Common;
using MellaVan.Data;

namespace OBDETO.CM18.Settings
{
    /// <summary> Системные настройки </summary>
    [Serializable]
    [XmlRoot(ROOT_TAG)]
    public sealed class CM18SystemSettings : CM18BaseSettings
    {
        public const string ROOT_TAG = "CM18SysSettings";
        public const string PATHMARKER = ".Sys.";

        #region constructors

        public CM18SystemSettings()
        {
            // A non-minimum time makes ShouldSerializeTime emit the attribute; XmlSerializer also
            // runs this constructor, then overwrites Time if the attribute is present.
            Time = DateTime.Now;
            Values = new List<CM18Val>();
        }

        public CM18SystemSettings(string fwVer)
            : this()
        {
            SetFwVer(fwVer);
        }

        #endregion

        #region WKO and nodes

        public override eWellknownObjects Wko
        {
            get { return eWellknownObjects.CM18_Sys_Sett_Req; }
        }

        public override string NodeFilter
        {
            get { return PATHMARKER; }
        }

        #endregion

        #region common

        /// <summary>
        /// Глубокое клонирование только параметров
        /// </summary>
        public CM18SystemSettings Clone()
        {
            // MemberwiseClone copies the scalar and string fields; Values is replaced next so the
            // copy and the original don't share one list.
            var stngs = (CM18SystemSettings)MemberwiseClone();
            stngs.Values = CloneValues();

            return stngs;
        }

        protected override CM18BaseSettings CloneInternal()
        {
            return Clone();
        }

        #endregion
    }
}

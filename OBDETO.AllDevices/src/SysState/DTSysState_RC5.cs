/*
 * Builds the RC5 system-state grid from the preloaded SysState tree. In Normal and RecloserCompare
 * modes, the constructor loads user-defined UD signal names from the first recloser-kind settings.
 * GetRowName uses those names to label the "UD signal N" rows, and all other rows keep the base
 * name.
 */
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Localization;
using MellaVan.Data;

namespace OBDETO.AllDevices.SysState
{
    internal class DTSysState_RC5 : DTBase
    {
        /// <summary>
        /// English-name prefix that identifies UD signal rows, followed by the signal number.
        /// </summary>
        private const string UD_NAME_EN_MARKER = "UD signal ";


        public DTSysState_RC5(List<vCMInfo> cms, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
            : base(cms, meta, devMode, buildType, editMode)
        {
            if (cms.Count > 0)
            {
                // [4955]
                if (editMode.In(eStngsEditMode.Normal, eStngsEditMode.RecloserCompare))
                {
                    var rc = cms.FirstOrDefault(o => o.Data != null && o.Data.Kind == OBDETO.Data.eCMSettingsKinds.Recloser);
                    if (rc != null) UDNames = rc.Data.GetUDNames(rc.Recloser);
                }
            }
        }

        public override CYDENOR.Common.eDevSeries DevSeries { get { return CYDENOR.Common.eDevSeries.RC5; } }

        public override MellaVan.Data.eSysStructs RootStructType { get { return MellaVan.Data.eSysStructs.SysState; } }

        public override CYDENOR.Common.eWellknownObjects Wko { get { return CYDENOR.Common.eWellknownObjects.SysState; } }

        /// <summary>
        /// rcType is ignored because all RC5 types share the SysState tree.
        /// </summary>
        public override OBDETO.Data.StructTree GetProfileTree(int rcType)
        {
            return StructTreeCache.GetPreloded(MellaVan.Data.eSysStructs.SysState, DevSeries);
        }

        /// <summary>
        /// Переопределяем присвоение имен для меток UD signal 1..8 .
        /// </summary>
        public override string GetRowName(MellaVan.Data.DAL.StructMember member, CYDENOR.Common.eLangs lang)
        {
            // Example: for NameEN "UD signal 3", the number 3 looks up UDNames key 2, because the
            // keys are zero-based. A stored name "3. Door" loses its "3." prefix and is trimmed,
            // giving the UD label, then "3.", then "Door".
            if (member != null && UDNames != null && member.NameEN != null && member.NameEN.StartsWith(UD_NAME_EN_MARKER))
            {
                string num_str = member.NameEN.RemovePrefix(UD_NAME_EN_MARKER);
                int ud_i = -1;
                if (int.TryParse(num_str, out ud_i))
                {
                    string ud_name;
                    if (UDNames.TryGetValue(ud_i - 1, out ud_name))
                    {
                        // Empty names and names that still contain "UDSignal" fall through to the
                        // base row name.
                        if (!ud_name.IsEmpty() && !ud_name.Contains("UDSignal"))
                        {
                            //[3801] 01.04.2020
                            var pref = "{0}.".Fill(ud_i);
                            return "{0}{1}.{2}".Fill(T.UD.Get(lang, false), ud_i, ud_name.RemovePrefixI(pref).Trim());
                        }
                    }
                }
            }

            return base.GetRowName(member, lang);
        }
    }

}

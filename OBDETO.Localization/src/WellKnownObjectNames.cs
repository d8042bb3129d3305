/*
 * Turns a well-known object identifier into its name for a given language by returning the
 * matching entry's Get(lang, false) result.
 */
using System;

using CYDENOR.Common;

namespace OBDETO.Localization
{
    public static partial class T
    {
        public static String GetWkoName(eWellknownObjects wko, eLangs lang)
        {
            switch (wko)
            {
                case eWellknownObjects.WKO_SYS: { return SystemSettings.Get(lang, false); }
                case eWellknownObjects.WKO_PROT: { return ProtectionSettings.Get(lang, false); }
                case eWellknownObjects.WKO_COM: { return CommunicationSettings.Get(lang, false); }
                case eWellknownObjects.WKO_UDDG: { return UDDGSettings.Get(lang, false); }
                case eWellknownObjects.WKO_STATE: { return SystemStatus.Get(lang, false); }
                case eWellknownObjects.WKO_METERING: { return EnergyMeterSettings.Get(lang, false); }
            }
            // Any identifier without a case, including undefined enum values, falls through to
            // here, so callers must handle a null name.
            return null;
        }
    }
}

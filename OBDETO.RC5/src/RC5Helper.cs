using System;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using OBDETO.RC5.Enums;

namespace OBDETO.RC5
{
    public static class RC5Helper
    {
        private static bool IsMPM(eSoftTypes type)
        {
            return Helper.In(type, eSoftTypes.MPM, eSoftTypes.MPMSoft, eSoftTypes.FW_MPM, eSoftTypes.SW_ACS);
        }

        /// <summary>
        /// Version as shown to the user: MPM as major.minor.build, other modules as major.minor
        /// (plus the build when it is positive); withRev adds a positive revision. Null for null.
        /// </summary>
        public static string VerToUIString(eSoftTypes type, Version ver, bool withRev)
        {
            if (ver == null)
                return null;

            int fields = 2;
            if (IsMPM(type) || ver.Build > 0)
                fields = 3;
            if (withRev && ver.Revision > 0)
                fields = 4;

            int defined = 2 + (ver.Build >= 0 ? 1 : 0) + (ver.Revision >= 0 ? 1 : 0);
            return ver.ToString(Math.Min(fields, defined));
        }

        /// <summary>
        /// The MPM version in the form RC5HardwareInfo.GetMPMVer reads back.
        /// </summary>
        public static string ToMPMVerString(Version ver)
        {
            return RC5HardwareInfo.ComposeVerString(eSoftTypes.Mpm, ver);
        }

        /// <summary>
        /// True for the operative control commands that set a password.
        /// </summary>
        public static bool IsPassword(COpCtrl_cmdTypes_LastVer cmd)
        {
            return Helper.In(cmd, COpCtrl_cmdTypes_LastVer.cmdProtPswd, COpCtrl_cmdTypes_LastVer.cmdCommsPswd,
                COpCtrl_cmdTypes_LastVer.cmdSysPswd, COpCtrl_cmdTypes_LastVer.cmdPCIpswd,
                COpCtrl_cmdTypes_LastVer.cmdPswdWMMI, COpCtrl_cmdTypes_LastVer.cmdPswdChangeRecloserType);
        }
    }
}

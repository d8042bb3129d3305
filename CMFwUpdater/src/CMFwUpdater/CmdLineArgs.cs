/*
 * Turns the updater's slash-prefixed command-line switches into a settings object and builds the
 * usage text. Parse fills the object's defaults from its constructor, then walks every argument
 * once, so a later switch of the same kind overwrites an earlier one and unrecognised arguments
 * are silently ignored. GetUsage reuses the same switch constants, so renaming a switch changes
 * both parsing and help output.
 */
using System.Text;
using CYDENOR.Common;

namespace CMFwUpdater
{
    internal class CmdLineArgs
    {
        /// <summary>
        /// Bare flags are matched with ==, so they must be written exactly, with no value and in
        /// this letter case; the other switches end in "=" and carry their value directly after it.
        /// </summary>
        private const string DEV_MODE = "/dev";
        private const string DB_DIR = "/dbdir=";
        private const string LOG_DIR = "/logdir=";
        private const string LANG = "/lang=";
        private const string SETTINGS_PATH = "/stngs=";
        private const string FIRMWARE_PATH = "/fw=";
        private const string DEV_SERIES = "/series=";
        private const string FORCE_UPDATE = "/forceUpdate";

        public CmdLineArgs()
        {
            // Lang starts as English so that a missing or unrecognised /lang= switch still leaves
            // a usable language; the other properties keep their type defaults until a switch sets
            // them.
            DevMode = false;
            Lang = eLangs.ENG;
        }
        public string DbDir { get; set; }
        public string LogDir { get; set; }
        public string SettingsPath { get; set; }
        public string FirmwarePath { get; set; }
        public eDevSeries DevSeries { get; set; }
        public bool DevMode { get; set; }
        public bool ForceUpdate { get; set; }
        public eLangs Lang { get; set; }

        /// <summary>
        /// Branches are tested in order and the first match wins, so each argument sets at most one
        /// property. A null args array makes the foreach throw.
        /// </summary>
        public static CmdLineArgs Parse(string[] args)
        {
            var info = new CmdLineArgs();
            foreach (var arg in args)
            {
                if (arg == DEV_MODE)
                {
                    info.DevMode = true;
                }
                else if (arg == FORCE_UPDATE)
                {
                    info.ForceUpdate = true;
                }
                else if (arg.StartsWithI(DB_DIR))
                {
                    // The value is whatever follows the prefix, quotes already removed by the
                    // shell, e.g. /dbdir=c:\data gives c:\data; an empty value is kept as is.
                    info.DbDir = arg.RemovePrefix(DB_DIR);
                }
                else if (arg.StartsWithI(LOG_DIR))
                {
                    info.LogDir = arg.RemovePrefix(LOG_DIR);
                }
                else if (arg.StartsWithI(SETTINGS_PATH))
                {
                    info.SettingsPath = arg.RemovePrefix(SETTINGS_PATH);
                }
                else if (arg.StartsWithI(FIRMWARE_PATH))
                {
                    info.FirmwarePath = arg.RemovePrefix(FIRMWARE_PATH);
                }
                else if (arg.StartsWithI(LANG))
                {
                    var val = arg.RemovePrefix(LANG);
                    // Only "ru" (in any case) selects Russian; every other value, including an
                    // empty one, falls back to English.
                    switch (val.ToLower())
                    {
                        case "ru":
                            info.Lang = eLangs.RUS;
                            break;
                        default:
                            info.Lang = eLangs.ENG;
                            break;
                    }
                }
                else if (arg.StartsWithI(DEV_SERIES))
                {
                    var val = arg.RemovePrefix(DEV_SERIES);
                    // A value other than rc5 or cm15 is stored as UNKNOWN rather than rejected, so
                    // callers must check DevSeries themselves.
                    switch (val.ToLower())
                    {
                        case "rc5":
                            info.DevSeries = eDevSeries.RC5;
                            break;
                        case "cm15":
                            info.DevSeries = eDevSeries.CM15;
                            break;
                        default:
                            info.DevSeries = eDevSeries.UNKNOWN;
                            break;
                    }
                }
            }

            return info;
        }

        /// <summary>
        /// Trims "/" from the front and "=" from the end, so LOG_DIR is listed in the help as
        /// logdir.
        /// </summary>
        private static string GetParamName(string str)
        {
            return str.RemovePrefix("/").RemoveSuffix("=");
        }

        public static string GetUsage(eLangs lang)
        {
            var sb = new StringBuilder();
            // The namespace of Common is printed as the command name in the syntax and example
            // lines.
            var typeName = typeof(Common).Namespace;
            var version = Common.GetApplicationVersion();

            sb.AppendLine("----------------------------------------------");
            sb.AppendFormat("Recloser firmware updater v{0}", version);
            sb.AppendLine();
            sb.AppendLine("----------------------------------------------");
            sb.AppendLine();

            // Angle brackets mark the switches shown as required and square brackets the optional
            // ones.
            sb.AppendFormat("{0} <{1}> <{2}> [{3}] [{4}] [{5}]"
                , typeName
                , LOG_DIR
                , DEV_SERIES
                , FIRMWARE_PATH
                , SETTINGS_PATH
                , DB_DIR
            );
            sb.AppendLine();

            sb.AppendLine(" {0}  - directory where application logs will be saved".Fill(GetParamName(LOG_DIR)));
            sb.AppendLine(" {0}  - device series (rc5/cm15)".Fill(GetParamName(DEV_SERIES)));
            sb.AppendLine(" {0}  - path to firmware *.bin file".Fill(GetParamName(FIRMWARE_PATH)));
            sb.AppendLine(" {0}  - path to settings *.cmexp file".Fill(GetParamName(SETTINGS_PATH)));
            sb.AppendLine(" {0}  - database directory path".Fill(GetParamName(DB_DIR)));

            sb.AppendLine();
            sb.AppendLine("example:");
            sb.AppendFormat("{0} {1}\"c:\\cydenor\\fwupd_logs\" {2}rc5 {3}\"c:\\cydenor\\MPMv2.76.039_PSMv6.46_DRVMv4.02_Pack1.2.bin\" {4}\"c:\\cydenor\\stngs.cmexp\" {5}\"c:\\cydenor\\fwupd\" "
                , typeName
                , LOG_DIR
                , DEV_SERIES
                , FIRMWARE_PATH
                , SETTINGS_PATH
                , DB_DIR
            );
            sb.AppendLine();

            return sb.ToString();
        }
    }
}

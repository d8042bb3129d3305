using System;
using System.Threading;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data;
using VeltaRio.Forms;
using VeltaRio.Properties;

namespace VeltaRio
{
    internal static class Program
    {
        /// <summary>
        /// The build this program is: the plain user release.
        /// </summary>
        internal const eBuildTypes BuildType = eBuildTypes.Release;

        /// <summary>
        /// The interface language saved in the settings (its eLangs name, as frmMain saves it); with
        /// none saved yet, or one that is not a language, the language of the current UI culture.
        /// </summary>
        internal static eLangs Language
        {
            get
            {
                eLangs lang;
                if (!Settings.Default.Language.IsEmpty() && Enum.TryParse(Settings.Default.Language, true, out lang))
                    return lang;
                return Thread.CurrentThread.CurrentUICulture.ToLang();
            }
        }

        internal static bool Is64BitOperatingSystem
        {
            get { return Environment.Is64BitOperatingSystem; }
        }

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Metabase.zip, the TCC libraries, the RC5 comms service and the help lie next to the
            // executable.
            PathService.Init(Application.ExecutablePath);

            // frmMain reads the UI culture for its language, so it is set before the form is made.
            Thread.CurrentThread.CurrentUICulture = Language.ToCulture();

            Application.Run(new frmMain());
        }
    }
}

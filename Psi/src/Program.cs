using System;
using System.Threading;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Localization;
using Psi.Properties;

namespace Psi
{
    static class Program
    {
        /// <summary>
        /// Connection string of the production database AISUiK (SQL Server), from the application
        /// settings (Psi.exe.config).
        /// </summary>
        public static string ConnectionStringAISUiK
        {
            get { return Settings.Default.ConnectionStringAISUiK; }
        }

        /// <summary>
        /// Language chosen at start-up from the Language setting; the main window starts with it.
        /// </summary>
        public static eLangs Language { get; private set; }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            PsiUISettings.S.UpgradeIfNeeded();
            // Metabase.zip, the TCC libraries and the help lie next to the executable.
            PathService.Init(Application.ExecutablePath);

            Language = (eLangs)Enum.Parse(typeof(eLangs), Settings.Default.Language);
            Thread.CurrentThread.CurrentUICulture = Language.ToCulture();

            Application.Run(new frmMain());
        }

        /// <summary>
        /// Shows an error of the AISUiK database (connection, procedure or query) to the operator.
        /// </summary>
        public static void ShowAisukError(Exception ex, eLangs lang)
        {
            string caption = Helper.Fill("{0}: {1}", T.Error.Get(lang), AisukName.Get(lang));
            MyMessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        static readonly TDict AisukName = new TDict("AIS UiK", "АИС УиК");
    }
}

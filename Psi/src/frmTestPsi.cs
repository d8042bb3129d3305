/*
 * Wraps one docked ctrlPsi in a form: the public constructor passes log path, metadata, language,
 * mode and time multiplier to its emulator, and showing the form starts it.
 */
namespace Psi
{
    using CYDENOR.Common;
    using MellaVan.Data;
    using System.Windows.Forms;

    public partial class frmTestPsi : Form
    {
        private frmTestPsi()
        {
            InitializeComponent();
        }

        public frmTestPsi(string xmlLogPath, Metabase meta, eLangs lang, bool devMode, int timeMultiplier = 1) : this()
        {
            ctrlPsi1.InitEmulator(xmlLogPath, meta, lang, devMode, timeMultiplier);
        }

        private void frmTestPsi_Shown(object sender, System.EventArgs e)
        {
            // Outside code reaches this only through the public constructor, so InitEmulator has
            // already run.
            ctrlPsi1.Start();
        }
    }
}

using OBDETO.UI.UIS;

namespace OBDETO.UI.Base
{
    partial class SamplesLibraryBaseForm
    {
        private UisSamplesLibraryForm fUIS;

        /// <summary>
        /// Saved window, tree width and tree state of the library; each library keeps its own in the
        /// user settings, the base form only in memory.
        /// </summary>
        protected virtual UisSamplesLibraryForm UIS
        {
            get { return fUIS; }
            set { fUIS = value; }
        }
    }
}

namespace VALVIZO {
    
    
    /// <summary>
    /// SettingsWnd
    /// </summary>
    public partial class SettingsWnd : System.Windows.Window {
        
        /// <summary>
        /// Combo box starts with no item selected; neither source is preselected.
        /// </summary>
        public SettingsWnd() {
            // Must run first: it creates cbi_Local and cbi_TDI from the XAML.
            InitializeComponent();
        }
    }
}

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

        /// <summary>
        /// The selected index is bound to the view model before this runs; the command then applies
        /// it to the connection type.
        /// </summary>
        private void cb_ConnectionType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            AppStngsWndVM vm = DataContext as AppStngsWndVM;
            if (vm != null)
                vm.CmdConnectionTypeChanged.Execute(null);
        }
    }
}

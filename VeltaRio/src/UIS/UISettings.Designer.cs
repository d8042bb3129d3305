namespace VeltaRio.UIS {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator" +
        "", "9.0.0.0")]
    internal sealed partial class UISettings : global::System.Configuration.ApplicationSettingsBase {
        
        public static UISettings S {
            get {
                return ((UISettings)(global::VeltaRio.UIS.UISettings.Synchronized(defaultInstance)));
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int FileMgrDM_fMain_lbFSplitter_SplitPosition {
            get {
                return ((int)(this["FileMgrDM_fMain_lbFSplitter_SplitPosition"]));
            }
            set {
                this["FileMgrDM_fMain_lbFSplitter_SplitPosition"] = value;
            }
        }
    }
}

namespace VeltaRio.Properties
{
    /// <summary>
    /// The program's user settings, as the settings designer generates them.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DevMode
        {
            get { return ((bool)(this["DevMode"])); }
            set { this["DevMode"] = value; }
        }

        /// <summary>
        /// Root directories of the databases in the tree, in their tree order; null until the first
        /// database is added.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection DbDirs
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["DbDirs"])); }
            set { this["DbDirs"] = value; }
        }

        /// <summary>
        /// The eLangs name of the interface language; empty until the user picks one.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Language
        {
            get { return ((string)(this["Language"])); }
            set { this["Language"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HideMainSwitch
        {
            get { return ((bool)(this["HideMainSwitch"])); }
            set { this["HideMainSwitch"] = value; }
        }

        /// <summary>
        /// Whether a CM15 session also writes the raw device responses to its log folder.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SaveSessRawResponce
        {
            get { return ((bool)(this["SaveSessRawResponce"])); }
            set { this["SaveSessRawResponce"] = value; }
        }
    }
}

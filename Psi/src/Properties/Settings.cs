namespace Psi.Properties
{
    using System.Configuration;
    using System.Diagnostics;

    /// <summary>
    /// Psi's settings. Application-scoped ones (database, device series) come from Psi.exe.config;
    /// user-scoped ones (language, workplace, log folder, developer mode) are changed in Options
    /// and About and saved per user.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("Data Source=127.0.0.1,14330;Initial Catalog=AISUiK;User ID=psi;Password=psi;")]
        public string ConnectionStringAISUiK
        {
            get { return ((string)(this["ConnectionStringAISUiK"])); }
        }

        /// <summary>
        /// Member name of CYDENOR.Common.eDevSeries.
        /// </summary>
        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("RC5")]
        public string DevSeries
        {
            get { return ((string)(this["DevSeries"])); }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("False")]
        public bool DevMode
        {
            get { return ((bool)(this["DevMode"])); }
            set { this["DevMode"] = value; }
        }

        /// <summary>
        /// Member name of CYDENOR.Common.eLangs.
        /// </summary>
        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("RU")]
        public string Language
        {
            get { return ((string)(this["Language"])); }
            set { this["Language"] = value; }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("Logs")]
        public string LogDir
        {
            get { return ((string)(this["LogDir"])); }
            set { this["LogDir"] = value; }
        }

        /// <summary>
        /// Workplace number 1-3.
        /// </summary>
        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("1")]
        public int Workplace
        {
            get { return ((int)(this["Workplace"])); }
            set { this["Workplace"] = value; }
        }
    }
}

/*
 * Stores a per-user background color through the .NET application settings system; the default is
 * built from the string "white" when no saved value exists.
 */
using System.Configuration;
using System.Drawing;

namespace OBDETO.UI.Base
{
    public class MyUserSetting : ApplicationSettingsBase
    {
        [UserScopedSetting]
        [DefaultSettingValue("white")]
        public Color BackgroundColor
        {
            get { return (Color)this["BackgroundColor"]; }
            set { this["BackgroundColor"] = value; }
        }
    }
}

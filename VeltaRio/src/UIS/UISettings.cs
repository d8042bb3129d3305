using System.Xml.Serialization;
using System.Configuration;
using OBDETO.UI.UIS;
using OBDETO.Data;

namespace VeltaRio.UIS
{
    partial class UISettings : ApplicationSettingsBase
    {      
    }
}

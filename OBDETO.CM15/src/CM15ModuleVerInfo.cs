using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace OBDETO.CM15
{
  /// <summary>
  /// Version record of one controller module (Host, CPM, SBM, DRVM, IOM, ArcNet), as the device
  /// sends it for the *_verInfo data points: a numeric main version followed by two ASCIIZ texts.
  /// </summary>
  [Serializable]
  [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
  public class CM15ModuleVerInfo
  {
    /// <summary>Main (numeric) version of the module firmware</summary>
    [XmlAttribute]
    public UInt16 main_vers;

    /// <summary>Version/state text, "Not detected" when the module is absent</summary>
    [XmlAttribute]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string vers_stat;

    /// <summary>Version text as the front-panel menu shows it</summary>
    [XmlAttribute]
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string menu_vers_text;

    public override string ToString()
    {
      return string.Format("{0} ({1})", vers_stat, main_vers);
    }
  }
}

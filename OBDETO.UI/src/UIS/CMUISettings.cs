/*
 * Holds serializable UI settings for a CM node, including its status monitor state, and reads and
 * writes them as files through Helper; UisTCC holds window and pane settings.
 */
namespace OBDETO.UI.UIS
{
  using System;
  using System.Xml.Serialization;

  using CYDENOR.Common;

  [Serializable]
  public class CMUISettings : BaseNodeUISettings
  {
    public UisStatusMonitor StatusMonitor { get; set; }
    private const int VER = 3;
    public CMUISettings()
      : base(VER)
    { }

    /// <summary>
    /// After deserializing, Version is set to the current VER of 3, whatever the file stored.
    /// </summary>
    public static CMUISettings Load(string path)
    {
      CMUISettings ret = Helper.DeserializeFromFile<CMUISettings>(path);
      ret.Version = VER;
      return ret;
    }

    protected override void SaveToFile(string path)
    {
      Helper.Serialize(this, path);
    }
  }// class CMUISettings

  [Serializable]
  public class UisTCC
  {
    public UisForm Wnd { get; set; }
    public bool ShowLegend { get; set; }
    public bool ShowHGide { get; set; }
    public int LeftPaneWidth { get; set; }
  }//class UisTCC
}// namespace OBDETO.UI.UIS

/*
 * Keeps per-node layout settings for log windows, log charts and editor forms, and writes them to
 * a file. Log and chart entries are looked up by log type and created on first request. GetEditor
 * and SetEditor pick the matching property from the runtime type of a settings-editor control, so
 * shared editor code can read or store its settings without knowing which one it holds. Save
 * prepares the target folder and then calls the overridable SaveToFile, which FeederUISettings
 * overrides to serialize itself. Its Load reads a file back and stamps the current version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CYDENOR.Common;
using DevExpress.XtraEditors;
using OBDETO.UI.UDDG;
using OBDETO.UI.Sys;
using OBDETO.UI.Prot;
using OBDETO.UI.SysState;
using OBDETO.UI.Base;
using OBDETO.UI.Comms;
using OBDETO.UI.EnergyMeter;
using OBDETO.UI.FuncConf;

namespace OBDETO.UI.UIS {
  /// <summary>
  /// The XmlInclude attributes let an XML serializer working on this base type recognise the listed
  /// derived types.
  /// </summary>
  [Serializable]
  [System.Xml.Serialization.XmlInclude(typeof(FolderUISettings))]
  [System.Xml.Serialization.XmlInclude(typeof(CMUISettings))]
  [System.Xml.Serialization.XmlInclude(typeof(FeederUISettings))]
  public class BaseNodeUISettings {
    public BaseNodeUISettings() { }
    public BaseNodeUISettings(int objVer) {
      Version = objVer;
    }

    #region props
    public int Version { get; set; }

    public List<UisLogForm> Logs { get; set; }
    public List<UisLogChartForm> LogCharts { get; set; }
    public UisSysStateViewer StateViewer { get; set; }
    public UisSysEditor SysEditor { get; set; }
    public UisCommsEditor CommsEditor { get; set; }
    public UisProtEditor ProtEditor { get; set; }
    public UisUDDGEditor UDDGEditor { get; set; }
    public UisEnergyMeterEditor EnergyMeterEditor { get; set; }
    public UisProtConfEditor ProtConfEditor { get; set; }
    public UisEventLogEx EventLogEx { get; set; }
    #endregion

    /// <summary>
    /// Returns the first entry with that log type. If there is none and createIfNotExists is true,
    /// it creates the list when null and appends a new entry, so a second call with the same type
    /// returns the same object. With createIfNotExists false the result may be null.
    /// </summary>
    public UisLogForm GetLog(eWellknownObjects logType, bool createIfNotExists = true) {
      UisLogForm rslt = Logs == null ? null : Logs.FirstOrDefault(o => o.LogType == logType);
      if (rslt == null && createIfNotExists) {
        if (Logs == null) Logs = new List<UisLogForm>();
        rslt = new UisLogForm(logType);
        Logs.Add(rslt);
      }
      return rslt;
    }
    public UisLogChartForm GetLogChart(eWellknownObjects logType, bool createIfNotExists = true) {
      UisLogChartForm rslt = LogCharts == null ? null : LogCharts.FirstOrDefault(o => o.LogType == logType);
      if (rslt == null && createIfNotExists) {
        if (LogCharts == null) LogCharts = new List<UisLogChartForm>();
        rslt = new UisLogChartForm(logType);
        LogCharts.Add(rslt);
      }
      return rslt;
    }

    /// <summary>
    /// The checks run in order and the first matching type wins; a control of none of these types
    /// throws.
    /// </summary>
    internal UisEditorForm GetEditor(ctrlSettingsEditor ctrl) {
      if (ctrl is ctrlSysState) return this.StateViewer;
      if (ctrl is ctrlSysEditor) return this.SysEditor;
      if (ctrl is ctrlCommsEditor) return this.CommsEditor;
      if (ctrl is ctrlProtEditor) return this.ProtEditor;
      if (ctrl is ctrlUDDGEditor) return this.UDDGEditor;
      if (ctrl is ctrlEnergyMeterEditor) return this.EnergyMeterEditor;
      if (ctrl is ctrlProtConfEditor) return this.ProtConfEditor;
      throw new Exception(Helper.Fill("Settings for control {0} not found", ctrl.Name));
    }
    /// <summary>
    /// The cast throws InvalidCastException if value is not the type that matches ctrl; an
    /// unmatched control is ignored without error.
    /// </summary>
    internal void SetEditor(ctrlSettingsEditor ctrl, UisEditorForm value) {
      if (ctrl is ctrlSysState) { this.StateViewer = (UisSysStateViewer)value; return; }
      if (ctrl is ctrlSysEditor) { this.SysEditor = (UisSysEditor)value; return; }
      if (ctrl is ctrlCommsEditor) { this.CommsEditor = (UisCommsEditor)value; return; }
      if (ctrl is ctrlProtEditor) { this.ProtEditor = (UisProtEditor)value; return; }
      if (ctrl is ctrlUDDGEditor) { this.UDDGEditor = (UisUDDGEditor)value; return; }
      if (ctrl is ctrlEnergyMeterEditor) { this.EnergyMeterEditor = (UisEnergyMeterEditor)value; return; }
      if (ctrl is ctrlProtConfEditor) { this.ProtConfEditor = (UisProtConfEditor)value; return; }
    }

    #region serialization
    /// <summary>
    /// The base version throws, so Save works only on subclasses that override this.
    /// </summary>
    protected virtual void SaveToFile(string path) {
      throw new NotImplementedException("SaveToFile");
    }
    public void Save(string path) {
      string folder = System.IO.Path.GetDirectoryName(path);
      if (!System.IO.Directory.Exists(folder))
        System.IO.Directory.CreateDirectory(folder);
      SaveToFile(path);
    }
    #endregion
  }

  [Serializable]
  public class FeederUISettings : BaseNodeUISettings {
    const int VER = 3;
    public FeederUISettings()
      : base(VER) {
    }

    public static FeederUISettings Load(string path) {
      FeederUISettings rslt = Helper.DeserializeFromFile<FeederUISettings>(path);
      // Replaces whatever version the file held with the current value, 3.
      rslt.Version = VER;
      return rslt;
    }

    protected override void SaveToFile(string path) {
      Helper.Serialize(this, path);
    }
  }
}

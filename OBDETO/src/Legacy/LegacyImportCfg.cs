using System;
using System.Linq;
using CYDENOR.Common;

namespace OBDETO.Legacy
{
  /// <summary>
  /// Settings for one import run. Marked serializable, and the string arrays are written as "i"
  /// elements when stored as XML.
  /// </summary>
  [Serializable]
  public class LegacyImportCfg
  {
    /// <summary>
    /// The fully qualified source path to be imported
    /// This contains config.xml
    /// That file should have database name and all
    /// relevant export names.  The importer will import
    /// using the keys provided in the export config
    /// </summary>
    public string SrcPath { get; set; }

    /// <summary>
    /// Defines the types of data to be imported.  Some services won't have
    /// CM15 (easy to imagine) in that case, ignore CM15
    /// </summary>
    public OBDETO.Data.eExpDataTypes Flags { get; set; }

    /// <summary>
    /// Typically fully qualified folder where databases for this site
    /// can be dumped and than acceessed again
    /// </summary>
    public string TempDBDir { get; set; } 

    /// <summary>
    /// These come from tblExportNodes.NodeKey
    /// </summary>
    [System.Xml.Serialization.XmlArrayItem("i")]
    public string[] NodeKeys { get; set; }

    /// <summary>
    /// These come from tblExportData.DataKey
    /// </summary>
    [System.Xml.Serialization.XmlArrayItem("i")]
    public string[] DataKeys { get; set; }

    public eLangs Lang { get; set; }

    /// <summary>
    /// These come from tblExportUDDGGroups - If they are provided we'll import 
    /// group data
    /// </summary>
    [System.Xml.Serialization.XmlArrayItem("i")]
    public LegacyUDDGGroup[] UDDGGroups { get; set; }

    /// <summary>
    /// Checks whether a data kind is selected for this import.
    /// </summary>
    public bool HasFlag(OBDETO.Data.eExpDataTypes type)
    {
      // True only when every bit of type is set in Flags, so a combined value asks for all of its
      // kinds at once. A zero type always returns true.
      return ((Flags & type) == type);
    }

  }
}

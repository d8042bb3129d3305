/*
 * Holds one group's key and display name, written as XML attributes, as an entry in the import
 * configuration's group list.
 */
using System;

namespace OBDETO.Legacy
{
  [Serializable]
  public class LegacyUDDGGroup
  {
    #region Construction
    /// <summary>
    /// XmlSerializer needs this public parameterless constructor to create instances when reading.
    /// </summary>
    public LegacyUDDGGroup()
    { }

    public LegacyUDDGGroup(Guid key, string name)
    {
      Key = key;
      Name = name;
    }
    #endregion

    /// <summary>
    /// From tblExportUDDGGroups.GroupKey
    /// </summary>
    [System.Xml.Serialization.XmlAttribute]
    public Guid Key { get; set; }

    /// <summary>
    /// From tblExportUDDGGroup.DisplayName
    /// </summary>
    [System.Xml.Serialization.XmlAttribute]
    public string Name { get; set; }    
  }
}

/*
 * Serializable pair of a scheme id and a name, written to XML as the attributes "Id" and "Name".
 */
using System;

namespace OBDETO.Data
{
  [System.Serializable]
  public class UDName
  {
    public UDName()
    {

    }
    public UDName(int schemeId, string name)
    {
      this.SchemeId = schemeId;
      this.Name = name;
    }
    [System.Xml.Serialization.XmlAttribute("Id")]
    public int SchemeId { get; set; }
    [System.Xml.Serialization.XmlAttribute("Name")]
    public string Name { get; set; }
  }
}

using System.Collections.Generic;
using MellaVan.Data.DAL;

namespace OBDETO.Data
{
  /// <summary>
  /// Группа колонок журнала (band): структура первого уровня записи и её колонки
  /// </summary>
  public class CMGridBand
  {
    /// <summary>
    /// Колонка группы: имя поля DataTable и описание члена структуры (может быть null)
    /// </summary>
    public class Column
    {
      public Column(string fieldName, StructMember member)
      {
        FieldName = fieldName;
        Member = member;
      }
      public string FieldName { get; private set; }
      public StructMember Member { get; private set; }
    }

    private readonly List<Column> fColumns = new List<Column>();

    /// <summary>
    /// Группа с заголовком; null - без заголовка
    /// </summary>
    public CMGridBand(string alias, Translation caption)
    {
      Alias = alias;
      Caption = caption;
    }

    /// <summary>
    /// Группа по структуре: заголовок, описание и обозначение берутся из члена структуры
    /// </summary>
    public CMGridBand(string alias, StructMember member)
    {
      Alias = alias;
      if (member != null)
      {
        Caption = member.Name;
        Description = member.Description;
        Designation = member.Designation;
      }
    }

    public string Alias { get; private set; }
    public Translation Caption { get; private set; }
    public Translation Description { get; private set; }
    public string Designation { get; private set; }
    public IEnumerable<Column> Columns { get { return fColumns; } }
    public bool IsEmpty { get { return fColumns.Count == 0; } }

    public void AddColumn(string fieldName, StructMember member)
    {
      fColumns.Add(new Column(fieldName, member));
    }
  }
}

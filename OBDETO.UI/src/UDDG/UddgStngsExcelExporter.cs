/*
 * Exports settings with Name as the only fixed column, followed by the count columns, and leaves
 * out data rows whose StructMember has the alias "Commands".
 */
namespace OBDETO.UI.UDDG
{
  using System.Data;
  using SpreadsheetGear;
  using OBDETO.AllDevices.Base;
  using OBDETO.Localization;
  using OBDETO.UI.Base;
  using MellaVan.Data.DAL;
  using CYDENOR.Common;

  internal class UddgStngsExcelExporter : SettingsExcelExporterBase
  {
    public UddgStngsExcelExporter(IDT dt, IWorksheet sheet)
      : base(dt, sheet)
    {}

    protected override void CreateFixedColumns(int rowIdx)
    {      
      AddColumn("Name", T.Name.Get(DT.Lang), rowIdx, 40);
      CreateCountColumns(rowIdx);
    }

    protected override bool IsFixedColumn(string colName)
    {
      return colName == "Name";
    }

    /// <summary>
    /// Returning false for a "Commands" member keeps ProcessBlock on the same sheet row, so the row
    /// leaves no gap.
    /// </summary>
    protected override bool DataRowToExcel(DataRow dr, int indent, int row)
    {
      StructMember m = dr["Member"] as StructMember;
      if (m != null)
      {
        if (m.Alias.In("Commands"))
          return false;
      }
      return base.DataRowToExcel(dr, indent, row);
    }
  }// class UddgStngsExcelExporter
}// namespace OBDETO.UI.UDDG

/*
 * Copies one settings edit cell into a record whose properties are mostly read-only. Identity
 * (alias, DS, DP, designation, localized name) comes from the tree node, while the value, default,
 * validity and visibility flags come from the cell. Min and max limits are taken from the editor
 * configuration according to the editor type. The As helpers convert Value, or any given object,
 * with System.Convert, except for TimeSpan, which uses a direct cast.
 */
using System;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using MellaVan.Data.DAL;

namespace OBDETO.Automation.DB
{
  public class ValEx
  {
    #region Constructor

    internal ValEx(vEditCell cell, CYDENOR.Common.eWellknownObjects wko, CYDENOR.Common.eLangs lang)
    {
      // Starts from the cell's own node; for slot cells the slot node replaces it, so DS, DP,
      // alias, designation and name describe the slot while Path and Atom still come from
      // cell.Node.
      var node = cell.Node as MellaVan.Data.Dto.StructTreeNode;
      if (cell is vSlotEditCell)
        node = (cell as vSlotEditCell).SlotNode;

      Path                  = cell.Node.FullPath;
      DS                    = node.LastDS;
      DP                    = node.LastDP;
      // A non-empty NewAlias takes precedence over the stored Alias.
      Alias                 = CYDENOR.Common.Helper.IsNotEmpty(node.NewAlias) ? node.NewAlias : node.Alias;
      Designation           = node.Designation;
      Name                  = node.Name.GetByLang(lang, false);
      // Plain enum cast, so the numeric value of the well-known object carries over unchanged into
      // SettingsType.
      Type                  = (SettingsType)wko;

      Value                 = cell.GetValueEx();  // умеет отдавать тип и с значением по-умолчанию
      BlockId               = cell.BlockId;
      Atom                  = cell.Node.AtomTypeId;
      IsValid               = cell.IsValid;
      IsDefault             = cell.IsDefault;
      SupportedByFw         = cell.SupportedByFw;
      Visible               = cell.Visible;
      Enabled               = cell.Enable;
      DefaultVal            = cell.GetDefaultValueEx();

      // Limits are filled only when an editor config exists and the editor is numeric, date-time
      // or time-span; otherwise MinVal and MaxVal stay null. Numeric limits come from the cell
      // itself, the others from the matching editor section.
      if (cell.EditorConfig != null)
      {
        if (cell.Node.EditorTypeId == eEditorTypes.Numeric)
        {
          MinVal = cell.NumericMinVal;
          MaxVal = cell.NumericMaxVal;
        }
        else if (cell.Node.EditorTypeId == eEditorTypes.DateTime)
        {
          MinVal = cell.EditorConfig.DateTimeEditor.MinVal;
          MaxVal = cell.EditorConfig.DateTimeEditor.MaxVal;
        }
        else if (cell.Node.EditorTypeId == eEditorTypes.TimeSpan)
        {
          MinVal = cell.EditorConfig.TimeSpanEditor.MinVal;
          MaxVal = cell.EditorConfig.TimeSpanEditor.MaxVal;
        }
      }
    }

    #endregion Constructor

    #region Properties

    public string         Path          { get; private set; }
    public string         Alias         { get; private set; }
    public string         DS            { get; private set; }
    public string         DP            { get; private set; }
    public string         Designation   { get; private set; }
    public string         Name          { get; private set; }
    public int            BlockId       { get; private set; }
    public string         BlockName     { get; private set; }
    public SettingsType   Type          { get; private set; }
    public eAtomTypes     Atom          { get; set; }
    public bool           IsValid       { get; private set; }
    public bool           IsDefault     { get; private set; }
    public bool           SupportedByFw { get; private set; }
    public bool           Visible       { get; private set; }
    public bool           Enabled       { get; private set; }

    #endregion Properties

    #region Public
    
    public object         Value         { get; private set; }
    public object         DefaultVal    { get; private set; }
    public object         MinVal        { get; set; }
    public object         MaxVal        { get; set; }

    public bool     AsBool()                     { return AsBool(Value); }
    public int      AsInt()                      { return AsInt(Value); }
    public double   AsDouble()                   { return AsDouble(Value); }
    public string   AsString()                   { return AsString(Value); }
    public DateTime AsDateTime()                 { return AsDateTime(Value); }
    public TimeSpan AsTimeSpan()                 { return AsTimeSpan(Value); }

    public bool     AsBool(object value)         { return Convert.ToBoolean(value); }
    public int      AsInt(object value)          { return Convert.ToInt32(value); }
    public uint     AsUInt(object value)         { return Convert.ToUInt32(value); }
    public double   AsDouble(object value)       { return Convert.ToDouble(value); }
    public string   AsString(object value)       { return Convert.ToString(value); }
    public DateTime AsDateTime(object value)     { return Convert.ToDateTime(value); }
    /// <summary>
    /// This is an unboxing cast, not a conversion, so anything other than a boxed TimeSpan throws
    /// InvalidCastException, and null throws NullReferenceException.
    /// </summary>
    public TimeSpan AsTimeSpan(object value)     { return (TimeSpan)value; }

    #endregion Public
  }
}

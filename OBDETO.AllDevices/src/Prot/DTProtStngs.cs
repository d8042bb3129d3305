/*
 * Drives the protection-settings grid for reclosers. Each recloser gets four column groups, each
 * split into a Plus and a Minus side, or holding a single Value leaf when the recloser has no
 * second side. Cells and columns can be hidden by group number and by side number. Change counts
 * are summed per group and per side. TELI curve inputs are turned into a 64-point tabulated
 * string, either on demand or just before the changes tree is built. Changing a TCC type clears
 * its dependent library cell, and copy, paste and import are remapped between groups and sides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using CYDENOR.Common;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using T = OBDETO.Localization.T;
using OBDETO.Data.TCC;
using OBDETO.Data.Nodes;
using OBDETO.AllDevices.Base;

namespace OBDETO.AllDevices.Prot
{
  internal class DTProtStngs : DTBase, IProtDT
  {
    #region consts

    /// <summary>
    /// A tabulated-curve cell whose text starts with this prefix is recalculated by
    /// TabulateTCCIfNeeded.
    /// </summary>
    protected const string NEED_RETABULATE_PREFIX = "NeedRetabulate";
    /// <summary>
    /// Column leaf names are built as Grp{n}.Plus, Grp{n}.Minus or Grp{n}.Value, so "Grp3.Minus" is
    /// group 3, side 2.
    /// </summary>
    private const string PREFIX_GROUP = "Grp";
    private const string SIDE1 = "Plus";
    private const string SIDE2 = "Minus";

    #endregion

    #region ctors

    protected DTProtStngs(List<vCMInfo> rcs, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
      : base(rcs, meta, devMode, buildType, editMode)
    {
    }

    #endregion

    #region  DTStngsBase

    /// <summary>
    /// Reading this property throws NotSupportedException on this table.
    /// </summary>
    public override eDevSeries DevSeries
    {
      get { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Reading this property throws NotSupportedException on this table.
    /// </summary>
    public override eSysStructs RootStructType
    {
      get { throw new NotSupportedException(); }
    }

    public override eWellknownObjects Wko
    {
      get { return eWellknownObjects.TCC; }
    }

    /// <summary>
    /// A block whose member is the TCC library list gets its own DTTccLibSlots sub-table, and every
    /// other block is built by the base class.
    /// </summary>
    protected override SubDT CreateSubDT(vBlock block)
    {
      if (block != null && block.Member.IsTCCLibs)
        return new DTTccLibSlots(this, block, Meta, DevMode, BuildType, EditMode);
      else
        return base.CreateSubDT(block);
    }

    /// <summary>
    /// Takes the first sub-table only; if that one is not a DTTccLibSlots, the result is null.
    /// </summary>
    protected DTTccLibSlots TccLibsDT
    {
      get { return this.SubDTs.First() as DTTccLibSlots; }
    }

    #endregion

    #region static methods

    /// <summary>
    /// Matches ".Plus" anywhere in the name, so "Grp2.Plus" is side 1.
    /// </summary>
    public static bool IsSidePlus(string columnName)
    {
      return columnName.Contains("." + SIDE1);
    }
    public static bool IsSideMinus(string columnName)
    {
      return columnName.Contains("." + SIDE2);
    }
    /// <summary>
    /// Takes the text before the first dot, strips the "Grp" prefix and parses the rest, so
    /// "Grp4.Minus" gives 4. A name that does not leave an integer makes int.Parse throw.
    /// </summary>
    public static int GetGroupNo(string columnName)
    {
      var groupNo = int.Parse(Helper.RemovePrefix(columnName.Split('.')[0], PREFIX_GROUP));
      return groupNo;
    }

    /// <summary>
    /// Side 1 maps to Plus and any other number maps to Minus, so (2, 1) gives "Grp2.Plus".
    /// </summary>
    private static string GetRecloserColumnPrefix(int groupNo, int sideNo)
    {
      return Helper.Fill("{0}{1}.{2}", PREFIX_GROUP, groupNo, sideNo == 1 ? SIDE1 : SIDE2);
    }

    #endregion

    #region cm columns

    /// <summary>
    /// Adds eight leaves per recloser (Grp1.Plus, Grp1.Minus through Grp4.Minus) when it has a
    /// second side, otherwise four GrpN.Value leaves.
    /// </summary>
    protected override void CreateRecloserColumns(vCMInfo cm)
    {

      var has2Sides = HasSide2(cm);
      var leafs = new List<string>();
      for (int i = 1; i <= 4; i++)
      {
        var prefix = Helper.Fill("{0}{1}", PREFIX_GROUP, i);

        if (has2Sides)
        {
          leafs.Add(Helper.Fill("{0}.{1}", prefix, SIDE1));
          leafs.Add(Helper.Fill("{0}.{1}", prefix, SIDE2));
        }
        else
        {
          leafs.Add(Helper.Fill("{0}.{1}", prefix, "Value"));
        }
      }

      foreach (var leaf in leafs)
      {
        AddRecloserColumn(leaf, cm.Id);
      }
    }

    #endregion 

    #region cm rows

    /// <summary>
    /// A null or empty array turns group filtering off.
    /// </summary>
    public int[] VisibleGroupNOs { get; set; }

    /// <summary>
    /// A cell that is not an IProtCell stays visible. The group and side filters are ANDed, and
    /// each one applies only when it is set.
    /// </summary>
    private bool IsCellVisible(IProtCell cell)
    {
      bool visible = true;
      if (cell != null)
      {
        if (HasHiddenGroups)
        {
          visible &= VisibleGroupNOs.Contains(cell.GroupNo);
        }

        if (HasHiddenSides)
        {
          visible &= VisibleSideNOs.Contains(cell.SideNo);
        }
      }
      return visible;
    }

    protected override bool IsCellBandVisible(vEditCell cell)
    {
      return base.IsCellBandVisible(cell) && IsCellVisible(cell as IProtCell);
    }

    private bool HasHiddenGroups
    {
      get { return VisibleGroupNOs != null && VisibleGroupNOs.Length > 0; }
    }

    /// <summary>
    /// When neither filter is set, the base list is returned as is; otherwise a new list holds only
    /// the cells that pass IsCellVisible.
    /// </summary>
    public override List<vCell> GetBlockVisibleCells(vBlock block)
    {
      var visibleBandCells = base.GetBlockVisibleCells(block);
      if (visibleBandCells == null)
        return null;

      if (!HasHiddenGroups && !HasHiddenSides)
        return visibleBandCells;

      var result = new List<vCell>();
      foreach (var c in visibleBandCells)
      {
        var cell = c as IProtCell;

        var doAdd = IsCellVisible(cell);

        if (doAdd)
          result.Add(c);
      }

      return result;
    }

    /// <summary>
    /// Rebuilt on every read by merging each non-library block's per-group counts with
    /// BlockCounts.Add. Every such block is cast to IProtBlock.
    /// </summary>
    public Dictionary<int, BlockCounts> GroupNo_x_Counts
    {
      get
      {
        var group_counts = new Dictionary<int, BlockCounts>();
        foreach (var block in this.Blocks)
        {
          if (block.Member.IsTCCLibs)
            continue;

          foreach (var kv in (block as IProtBlock).GroupNo_x_Counts)
          {
            BlockCounts cnts = null;

            if (!group_counts.TryGetValue(kv.Key, out cnts))
            {
              cnts = new BlockCounts();
              group_counts.Add(kv.Key, cnts);
            }

            cnts.Add(kv.Value);
          }
        }

        return group_counts;
      }
    }

    /// <summary>
    /// Totals come from the base visible cells, so the group and side filters of this class do not
    /// change them. Listeners are notified only when CalcTotalCounts reports a change.
    /// </summary>
    public override void CalcBlockTotals(vBlock block)
    {
      var cells = base.GetBlockVisibleCells(block);

      if (cells != null)
      {
        var raise = block.CalcTotalCounts(cells);

        if (raise)
          this.RaiseTotalCountsChanged();
      }
    }

    /// <summary>
    /// Built the same way as GroupNo_x_Counts, but keyed by side number.
    /// </summary>
    public Dictionary<int, BlockCounts> SideNo_x_Counts
    {
      get
      {
        var side_counts = new Dictionary<int, BlockCounts>();

        foreach (var block in this.Blocks)
        {
          if (block.Member.IsTCCLibs)
            continue;

          foreach (var kv in (block as IProtBlock).SideNo_x_Counts)
          {
            BlockCounts cnts = null;

            if (!side_counts.TryGetValue(kv.Key, out cnts))
            {
              cnts = new BlockCounts();
              side_counts.Add(kv.Key, cnts);
            }

            cnts.Add(kv.Value);
          }
        }

        return side_counts;
      } 
    }

    /// <summary>
    /// With no selection the result is empty. Otherwise it holds -2, the selected block id and, for
    /// blocks with hidden sub-blocks, the ids of their self-visible children, deduplicated and
    /// sorted ascending.
    /// </summary>
    protected override int[] GetFilteredBlockIds(vBlock selectedBlock)
    {
      var selection = new List<int>();

      if (selectedBlock != null)
      {
        selection.Add(-2);
        selection.Add(selectedBlock.Id);

        if (selectedBlock.ContainsHiddenSubblocks && selectedBlock.HasChildren)
        {
          var allChilds = selectedBlock.GetChilds();
          selection.AddRange(allChilds.Where(o => o.SelfVisible).Select(o => o.Id));
        }
      }

      var blockIds = selection.Distinct().OrderBy(o => o).ToArray();

      return blockIds;
    }

    #endregion

    #region side/group

    public bool ShowSideFilter { get; private set; }
    /// <summary>null - no filtering is needed, [1 | 2]</summary>
    public int[] VisibleSideNOs { get; set; }
    private bool HasHiddenSides
    {
      get { return VisibleSideNOs != null && VisibleSideNOs.Length > 0; }
    }

    /// <summary>
    /// Mirrors IsCellVisible for columns. The group number is always parsed from the column name,
    /// even when no filter is set. A column counts as side 2 only when its name contains ".Minus",
    /// so "Grp1.Value" counts as side 1.
    /// </summary>
    protected override bool IsColumnVisible(CMColumn col)
    {
      var visible = base.IsColumnVisible(col);
      if (!visible)
        return false;

      var groupNo = GetGroupNo(col.ColumnName);

      if (HasHiddenGroups && !VisibleGroupNOs.Contains(groupNo))
        return false;

      if (HasHiddenSides)
      {
        var sideNo = IsSideMinus(col.ColumnName) ? 2 : 1;
        if (!VisibleSideNOs.Contains(sideNo))
          return false;
      }

      return true;
    }

    #endregion

    #region TCC Libraries

    /// <summary>
    /// Climbs two parent levels from the library node, then searches that node's children for the
    /// TCC type node. It reads the type's value for the cell's firmware version and returns the
    /// first cached library stored on the device with that type. It returns null when any step
    /// finds nothing.
    /// </summary>
    protected TCCLibrary GetDefaultTCCLibrary(vEditCell tccLibCell)
    {
      if (tccLibCell.Node.IsTCCLibrary)
      {
        var cm = GetCellCMInfo(tccLibCell);
        var tree = GetProfileTree(cm.Recloser.RCType);
        var vlp = tree.GetParent(tree.GetParent(tccLibCell.Node));
        var tccNodes = tree.GetChilds(vlp, true);

        var tccTypeNode = tccNodes.FirstOrDefault(o => o.IsTCCType);
        if (tccTypeNode != null)
        {
          var tccTypeValue = cm.Data.GetVal(tccTypeNode, tccLibCell.FwVer, false, false);
          if (tccTypeValue != null)
          {
            var tccType = (eTCCTypes)tccTypeValue.AsInt;

            return TCCLibraryManager.Cached.Values.FirstOrDefault(o => o.StorageType == eTCCStorages.Device && o.Type == tccType);
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Works only on a TabulatedTELI cell. It reads its inputs from the same CM's edit cells at
    /// path + ".TELI"; inputs whose alias is absent stay 0.
    /// </summary>
    public bool TabulateTELI(vEditCell tabCell)
    {
      if (tabCell == null || tabCell.Node.Alias != "TabulatedTELI")
        return false;

      var allCells = GetCMCells(tabCell.CMInfoId);
      var nodePath = tabCell.Node.Path + ".TELI";

      var tmCells = allCells.Where(o => o.Node.Path == nodePath && o is vEditCell).Select(o => (vEditCell)o).ToArray();

      try
      {
        int TimeDialCount = 0;
        double Ip = 0, Tmax = 0, Tmin = 0, I1 = 0, I2 = 0, T2 = 0, T1 = 0, Ias1 = 0, Ias2 = 0, Ias3 = 0, Imax = 0;

        //assign values
        foreach (var tmCell in tmCells)
        {
          switch (tmCell.Node.Alias)
          {
            case "NumberOfSections":
              TimeDialCount = Convert.ToInt32(tmCell.Value);
              break;
            case "Ip":
              Ip = Convert.ToDouble(tmCell.Value);
              break;
            case "Imax":
              Imax = Convert.ToDouble(tmCell.Value);
              break;
            case "Tmax":
              Tmax = Convert.ToDouble(tmCell.Value);
              break;
            case "Tmin":
              Tmin = Convert.ToDouble(tmCell.Value);
              break;
            case "I1":
              I1 = Convert.ToDouble(tmCell.Value);
              break;
            case "I2":
              I2 = Convert.ToDouble(tmCell.Value);
              break;
            case "T2":
              T2 = Convert.ToDouble(tmCell.Value);
              break;
            case "T1":
              T1 = Convert.ToDouble(tmCell.Value);
              break;
            case "Ias1":
              Ias1 = Convert.ToDouble(tmCell.Value);
              break;
            case "Ias2":
              Ias2 = Convert.ToDouble(tmCell.Value);
              break;
            case "Ias3":
              Ias3 = Convert.ToDouble(tmCell.Value);
              break;
          }
        }

        //calculate and pad to 64 points
        var points = TCCLibraryTELI.GetPoints(false, TimeDialCount, Ip, Tmax, I1, T1, I2, T2, Imax, Tmin, Ias1, Ias2, Ias3);
        // Short curves are padded by repeating the last point, so 10 points get 54 copies. An
        // empty list or one of 64 or more points is left unchanged.
        if (points.Count > 0 && points.Count < 64)
        {
          var last = points.Last();
          while (points.Count < 64)
            points.Add(new TCCPoint(last.I, last.T, false));
        }

        //save data
        var curveData = TCCLibraryTabular.PointsToString(points);
        if (SetDataRowCellValue(tabCell, curveData, false))
        {
          return true;
        }
      }
      catch (Exception err)
      {
        // Any failure in parsing or calculation is stored in the cell as "ERR:" plus the message
        // instead of a curve. The method returns true whenever that write succeeds.
        if (SetDataRowCellValue(tabCell, Helper.Fill("{0}{1}", "ERR:", err.Message), false))
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Only TabulatedTELI is recalculated; a marked value under any other alias stays as it is.
    /// </summary>
    private void TabulateTCCIfNeeded(vEditCell tabCell)
    {
      if (tabCell == null || tabCell.ValueIsNull)
        return;

      var tm = tabCell.Value.To<string>();

      if (tm.StartsWith(NEED_RETABULATE_PREFIX))
      {
        switch (tabCell.Node.Alias)
        {
          case "TabulatedTELI":
            TabulateTELI(tabCell);
            break;
        }
      }
    }

    /// <summary>
    /// User input goes through SetUserVal and other input is written to the data row directly. The
    /// dependent TCC library cell is then cleared. Slot references and errors are recalculated only
    /// when that clearing succeeds and calcSlotRefs is set. The method returns true only when the
    /// library cell was cleared.
    /// </summary>
    public bool SetTCCType(vEditCell cell, int val, bool userInput, bool calcSlotRefs)
    {
      if (cell != null && cell.Node.IsTCCType)
      {
        //save
        if (userInput)
        {
          base.SetUserVal(cell, val);
        }
        else
        {
          SetDataRowCellValue(cell, val, userInput);
        }

        //need update tcc lib
        if (cell.DependentCells != null)
        {
          var tccLibCell = cell.DependentCells.Find(o => o.Node.IsTCCLibrary) as vEditCell;
          if (tccLibCell != null && SetDataRowCellValue(tccLibCell, null, false))
          {
            if (calcSlotRefs)
            {
              TccLibsDT.CalcReferences(cell.CMInfoId);
              TccLibsDT.CalcSlotErrors(cell.CMInfoId);
            }
            return true;
          }
        }
      }
      return false;
    }

    #endregion

    #region cm

    /// <summary>
    /// Changed TabulatedTELI cells of editable CMs with CydenorSettings data are retabulated first,
    /// so the changes tree holds computed curves rather than marked values.
    /// </summary>
    public override List<vChange> GetChangesTree()
    {
      if (this.SupportsTccTabulation)
      {
        //re-tabulate curves if needed
        foreach (var cm in this.CMs)
        {
          if (cm.Recloser.ReadonlySettings)
            continue;

          if (cm.Data.Kind == eCMSettingsKinds.CydenorSettings)
          {
            var curveCells = this.GetCMCells(cm.Id).Where(o => o is vEditCell && o.Node.Alias == "TabulatedTELI" && ((vEditCell)o).IsChanged);
            foreach (vEditCell tm in curveCells)
            {
              TabulateTCCIfNeeded(tm);
            }
          }
        }
      }

      return base.GetChangesTree();
    }

    /// <summary>
    /// TabulatedTELA is accepted, but only TELI is retabulated. Null is returned when the cell is
    /// still invalid afterwards, for example after an error was stored.
    /// </summary>
    public TCCPoint[] GetTabulatedTCCPoints(vEditCell tabCell)
    {
      if (tabCell == null || tabCell.ValueIsNull || !Helper.In(tabCell.Node.Alias, "TabulatedTELI", "TabulatedTELA"))
        return null;

      TabulateTCCIfNeeded(tabCell);

      if (!tabCell.IsValid)
        return null;

      var points = TCCLibraryTabular.PointsFromString((string)tabCell.Value);

      return points;
    }

    /// <summary>
    /// The source menu's group and side win when set, and otherwise the destination's are used. For
    /// example, a copy from side 1 pasted into group 3, side 2 with a null source group picks the
    /// row cell for group 3, side 1.
    /// </summary>
    protected override vEditCell GetPasteSourceCell(vEditCell[] srcRowCells, vEditCell dstCell, vContextMenuInfo src)
    {
      if (dstCell is vProtEditCell)
      {
        var pdstCell = (vProtEditCell)dstCell; 
        var psrc = (vProtContextMenuInfo)src;
        var groupNo = psrc.GroupNo ?? pdstCell.GroupNo;
        var sideNo = psrc.SideNo ?? pdstCell.SideNo;

        var srcCell = srcRowCells.FirstOrDefault(o => ((IProtCell)o).GroupNo == groupNo && ((IProtCell)o).SideNo == sideNo);
        return srcCell;
      }
      else
      {
        return base.GetPasteSourceCell(srcRowCells, dstCell, src);
      }
    }

    /// <summary>
    /// Any per-group change forces a save. Among the library blocks, only the first visible one is
    /// checked, and the loop stops there.
    /// </summary>
    public override bool IsNeedSave()
    {
      foreach (var kv in GroupNo_x_Counts)
      {
        if (kv.Value.Changes > 0)
          return true;
      }

      foreach (var block in this.Blocks)
      {
        if (block.Member.IsTCCLibs && block.Visible)
        {
          if (block.ChangesCount > 0)
            return true;

          break;
        }
      }

      return false;
    }

    /// <summary>
    /// Looks up the mode cell (memberModeAlias) for the same CM, group and side in the selected
    /// block. If pcell is that mode cell, or the mode value equals valRezip, the same-alias cell on
    /// the opposite side gets val in its data row and as a user value. Returns true only when that
    /// copy happens.
    /// </summary>
    protected bool SyncSidesAROC_SEC(vProtEditCell pcell, object val, string memberModeAlias, int valRezip)
    {
      var cells = GetBlockCells(this.SelectedBlock).Where(o => o is vProtEditCell).Select(o => (vProtEditCell)o).ToArray();
      var cell = cells.FirstOrDefault(o => o.CMInfoId == pcell.CMInfoId && o.GroupNo == pcell.GroupNo && o.IsSide2 == pcell.IsSide2 && o.Node.Alias == memberModeAlias);
      if (cell != null && !cell.ValueIsNull)
      {
        if (cell == pcell || Convert.ToInt32(cell.Value) == valRezip)
        {
          var anotherCell = cells.FirstOrDefault(o => o.CMInfoId == pcell.CMInfoId && o.GroupNo == pcell.GroupNo && o.IsSide2 != pcell.IsSide2 && o.Node.Alias == pcell.Node.Alias);
          if (anotherCell != null)
          {
            SetDataRowValue(anotherCell, val);
            base.SetUserVal(anotherCell, val);
            return true;
          }
        }
      }

      return false;
    }

    public virtual bool HasSide2(vCMInfo cm)
    {
      return cm != null && cm.Recloser != null && RecloserHelper.HasSide2(cm.Recloser);
    }
    /// <summary>
    /// The side filter is offered when at least one CM has a second side.
    /// </summary>
    protected void CalcShowSideFilter()
    {
      ShowSideFilter = this.CMs.Exists(o => HasSide2(o));
    }

    /// <summary>
    /// The block's own member maps to the path itself; any other row member appends its alias, as
    /// in path + ".Alias".
    /// </summary>
    protected StructTreeNode MapRowMemberOnTree(string path, StructMember rowMember, vBlock block, StructTree profileTree)
    {
      var isBlockMember = block.Member == rowMember;
      var fullPath = path;
      if (!isBlockMember)
        fullPath = fullPath + "." + rowMember.Alias;

      var node = profileTree.GetNodeByFullPath(fullPath);
      return node;
    }

    protected virtual bool SupportsTccTabulation
    {
      get { return true; }
    }

    /// <summary>
    /// Each TELI or TELA input cell is registered as a dependent of its sibling TabulatedTELI or
    /// TabulatedTELA cell, so "X.TELI" is linked to "X.TabulatedTELI". Paths with no matching node
    /// or cell are skipped.
    /// </summary>
    protected override void CalcCellBindings(IEnumerable<vCMInfo> cms, eCMModifyType mod)
    {
      base.CalcCellBindings(cms, mod);

      if (SupportsTccTabulation)
      {
        //нельзя привязать к ячейкам если по ним вычисляются выражения
        if (mod == eCMModifyType.Update)
          return;

        //создаем привязку новых ячеек
        foreach (var cm in cms)
        {
          var rc = cm.Recloser;
          var tree = GetProfileTree(rc.RCType);

          var cmCells = GetCMCells(cm.Id);
          foreach (var cell in cmCells)
          {
            vCell dc = null;

            string dependentPath = null;
            if (cell.Node.Path.EndsWith(".TELI"))
              dependentPath = cell.Node.Path.RemoveSuffix(".TELI") + ".TabulatedTELI";
            else if (cell.Node.Path.EndsWith(".TELA"))
              dependentPath = cell.Node.Path.RemoveSuffix(".TELA") + ".TabulatedTELA";

            if (dependentPath != null)
            {
              var dependentNode = tree.GetNodeByFullPath(dependentPath);

              if (dependentNode != null)
              {
                dc = cmCells.FirstOrDefault(o => o.Node.NodeId == dependentNode.NodeId);

                if (dc != null)
                  cell.AddDependent(dc);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Imported data must have a "Prot" node, or First throws. If no child is named after the
    /// target group, the first Group* child is renamed Group{n}; that First call throws when no
    /// such child exists. Side{n} is matched the same way, but a missing side is left alone. The
    /// cache is cleared after every rename so later lookups see the new alias.
    /// </summary>
    internal override void RemapImportDataIfNeeded(CMExport data, vContextMenuInfo dst)
    {
      var pdst = dst as vProtContextMenuInfo;
      if (pdst != null && pdst.GroupNo != null)
      {
        var protNode = data.Nodes.First(o => o.Alias == "Prot");
        if (protNode.Children != null)
        {
          var groupAlias = Helper.Fill("Group{0}", pdst.GroupNo);
          var groupNode = protNode.Children.FirstOrDefault(o => o.Alias == Helper.Fill("Group{0}", pdst.GroupNo));
          if (groupNode == null)
          {
            groupNode = protNode.Children.First(o => o.Alias.StartsWith("Group"));
            groupNode.Alias = groupAlias;
            data.ClearCache();
          }
          if (pdst.SideNo != null && groupNode.Children != null)
          {
            var sideAlias = Helper.Fill("Side{0}", pdst.SideNo);
            var sideNode = groupNode.Children.FirstOrDefault(o => o.Alias == sideAlias);
            if (sideNode == null)
            {
              sideNode = groupNode.Children.FirstOrDefault(o => o.Alias.StartsWith("Side"));
              if (sideNode != null)
              {
                sideNode.Alias = sideAlias;
                data.ClearCache();
              }
            }
          }
        }
        else
        {
          throw new Exception(Helper.Fill(T.ImportFileDoesNotContainsNeedData_0_.Get(this.Lang), Helper.Fill(T.GroupN.Get(this.Lang), pdst.GroupNo)));
        }
      }
    }

    /// <summary>
    /// CurveGraph cells are left out of exports. A non-empty TCC library name is exported together
    /// with the library found under that name. All other cells use the base export.
    /// </summary>
    protected override CMExportNode CreateExportNode(vCell cell, eLangs lang)
    {
      if (cell.Node.Alias == "CurveGraph")
        return null;

      if (cell.Node.IsTCCLibrary)
      {
        var ecell = (vProtEditCell)cell;
        if (ecell.Value is string)
        {
          var tccName = (string)ecell.Value;
          if (!Helper.IsEmpty(tccName))
          {
            var tccLib = this.FindTCCLibrary(tccName, ecell);

            var exNode = new CMTccExportNode(ecell.Node, lang, tccLib);
            exNode.Val = ecell.ValueToExportStr();
            exNode.Text = ecell.GetDisplayText(lang, this, null);

            return exNode;
          }
        }
      }

      return base.CreateExportNode(cell, lang);
    }

    #endregion

    #region copy/paste

    /// <summary>
    /// Copies the side in each of the four groups and returns the sum of the rows changed.
    /// </summary>
    public int CopySide(vCMInfo cm, int srcSideNo, int dstSideNo)
    {
      var count = 0;

      for (int i = 1; i <= 4; i++)
      {
        count += CopySide(cm, i, srcSideNo, dstSideNo);
      }

      return count;
    }

    /// <summary>
    /// Builds a copy descriptor for the source side's column (for example Grp2.Plus) and a paste
    /// descriptor for the destination side's column, then applies the paste from the source through
    /// Menu_SetValues.
    /// </summary>
    private int CopySide(vCMInfo cm, int groupNo, int srcSideNo, int dstSideNo)
    {
      var srcMenu = new vProtContextMenuInfo(eCellMenuItem.Copy, null, cm, GetColumnName(GetRecloserColumnPrefix(groupNo, srcSideNo), cm.Id), null, groupNo, srcSideNo);
      var dstMenu = new vProtContextMenuInfo(eCellMenuItem.Paste, null, cm, GetColumnName(GetRecloserColumnPrefix(groupNo, dstSideNo), cm.Id), null, groupNo, dstSideNo);

      var erows = Menu_SetValues(dstMenu.MenuItemType, dstMenu, srcMenu);
      return erows;
    }

    #endregion
  }
}

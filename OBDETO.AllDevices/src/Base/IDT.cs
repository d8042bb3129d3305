using System;
using System.Collections.Generic;
using System.Data;
using CYDENOR.Common;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using StructTree = OBDETO.Data.StructTree;

namespace OBDETO.AllDevices.Base
{
    /// <summary>
    /// Таблица настроек (DataTable с блоками и ячейками) одного вида настроек для набора устройств.
    /// DTFactory.Create returns it; DTBase implements it. Holds the members the programs call.
    /// </summary>
    public interface IDT
    {
        eDevSeries DevSeries { get; }
        eSysStructs RootStructType { get; }
        eWellknownObjects Wko { get; }

        Metabase Meta { get; }
        bool DevMode { get; }
        eBuildTypes BuildType { get; }
        eLangs Lang { get; }
        eStngsEditMode EditMode { get; }
        List<vCMInfo> CMs { get; }
        DataTable Table { get; }
        List<vBlock> Blocks { get; }
        vBlock SysInfoBlock { get; }
        vBlock[] VisibleBlocks { get; }
        vBlock SelectedBlock { get; }
        List<vColSpan> ColSpans { get; }
        bool UnitsVisible { get; }
        bool DesignationVisible { get; }
        bool DataCreated { get; }

        void Create(eLangs lang);
        void AddCMs(IEnumerable<vCMInfo> cms);
        void RemoveCMs(IEnumerable<vCMInfo> cms);
        void SetLang(eLangs lang);
        void SetSelectedBlock(vBlock block);

        StructTree GetProfileTree(int rcType);
        string[] GetUploadSettingsWarnings(string[] selectedBlockAliases);
        bool IsSysInfoBlockRow(DataRow row);
        bool IsSysColumn(string columnName);
        bool IsCustomColumn(string columnName);
        string GetRowName(StructMember member, eLangs lang);
        vEditCell GetCell(string columnName, DataRow dr);
        object GetDisplayValue(string columnName, DataRow dr);
        List<string> GetCMColumns(int cmInfoId);
        List<vCell> GetCMCells(int cmInfoId);
        List<vCell> GetBlockCells(vBlock block);
        vCMInfo GetCellCMInfo(vCell cell);
        ICMSettings GetCellSettings(vCell cell);
        string GetCellDocumentation(vEditCell cell);
        List<StructTreeNode> GetNodesSupportedByFw();

        Version GetUIFwVer(int cmInfoId);
        void SetUIFwVer(int cmInfoId, Version ver);
        Version[] GetUIFwVersions();
        string FwVerToString(Version ver);

        bool SetUserVal(vEditCell cell, object val, eCellMenuItem? menuCommand = null);
        void CalсBlocksVisibilityAndCounts(vEditCell changedCell = null);
        void ActualizeCMSettingCounts();

        List<vChange> GetChangesTree();
        void SaveChanges(List<vChange> changes);
        bool SaveChanges();
        ValueDiffInfo[] GetDiffs();

        CMExportNode[] CreateExportNodes(vCMInfo cm, vContextMenuInfo src = null, int[] blockIds = null, bool skipNotSaved = false);
        void ImportNodes(CMExport import);
    }
}

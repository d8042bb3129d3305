namespace OBDETO.AllDevices.Base
{
    /// <summary>
    /// Пункты контекстного меню ячейки/столбца таблицы настроек. Spellings that name the same
    /// command are aliases of one member.
    /// </summary>
    public enum eCellMenuItem
    {
        None = 0,
        ResetToDefault,
        UndoChange,
        SetToMax,
        SetToMin,
        ShowDocumentation,
        Copy,
        Paste,
        FixErrors,
        Import,
        Export,
        Hide,
        EnableAll,
        DisableAll,
        Randomize,
        WriteSettings,
        Download,
        Zero,
        Open,
        DiffOnly,
        InvalidSelect,
        CopyCMValuesToFlash,
        CopyCMValuesFromFlash,
        RemoveValues_CMBranch = UndoChange, // the merger drops a block's merged values from the recloser's column
        MergeInCMBranch = Paste,            // ... pastes a block of the file's column (MergeOut, a copy) into it
        MergeOutCMBranch = Copy,
        PasteCopyCM,
        ExportCopyCM,
        EnergomeraCEv3_LoadFileToDT,
        CreateModel,
        CreateDSDP,

        Default = ResetToDefault,
        SetDefaults = ResetToDefault,
        RestoreValue = UndoChange,
        SelectHigh = SetToMax,
        SetMax = SetToMax,
        SelectLow = SetToMin,
        SetMin = SetToMin,
        Documentation = ShowDocumentation,
        CopyPanel = Copy,
        PastePanel = Paste,
        FixError = FixErrors,
        ResolveErrors = FixErrors,
        ImportSettings = Import,
        CheckAll = EnableAll,
        UncheckAll = DisableAll,
        GetRandomValue = Randomize,
        UploadSettings = WriteSettings,
    }
}

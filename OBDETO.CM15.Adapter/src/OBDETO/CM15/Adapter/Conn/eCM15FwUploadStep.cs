namespace OBDETO.CM15.Adapter.Conn
{
    /// <summary>
    /// Each firmware part has an Upload step followed by its Apply step; Undefined is 0, the
    /// default value.
    /// </summary>
    public enum eCM15FwUploadStep
    {
        Undefined,

        UploadMPM,
        ApplyMPM,

        UploadPSM,
        ApplyPSM,

        UploadDRVM,
        ApplyDRVM,

        UploadIOM,
        ApplyIOM,

        UploadHost, 
        ApplyHost,

        UploadCPM,
        ApplyCPM,

        UploadMenu,
        ApplyMenu,

        UploadComms,
        ApplyComms,

        UploadAllMerged,
        ApplyAllMerged,

        ResetDSP,
        UnapplySoftware,

        // Steps the upload progress forms (006, 008) show after the controller restarts; the
        // adapter itself reports none of them.
        RebootControllerFinished,
        RebootControllerFowardToTurnOnFinished,
        RebootControllerFowardToTurnOffFinished,
        RestoredAfterErase,
        ControllerFwStartAfterUpdate,
        ControllerOldFwStart,
    }
}

namespace OBDETO.UI.SessLog
{
    /// <summary>
    /// Result codes (ErrorHid) of the FTP records in the connection log of a T255 device; StateResult
    /// is the record that carries the device state, with its "FwVer=" line.
    /// </summary>
    internal enum eET255FtpConnectionErrors
    {
        StateResult,
    }
}

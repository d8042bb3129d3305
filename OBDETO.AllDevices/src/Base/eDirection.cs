namespace OBDETO.AllDevices.Base
{
    /// <summary>
    /// Направление передачи настроек: чтение из устройства или запись в него.
    /// A history item that was only prepared (never uploaded) counts as a read.
    /// </summary>
    public enum eDirection
    {
        Read = 0,
        Write = 1,

        ReclToPC = Read,
        Prepared = Read,
        PCToRecl = Write,
        ToRecloser = Write,
        Upload = Write,
        Uploaded = Write,
    }
}

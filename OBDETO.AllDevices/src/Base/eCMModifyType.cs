namespace OBDETO.AllDevices.Base
{
    /// <summary>
    /// Как меняется набор устройств (столбцов) таблицы настроек: создание с нуля, добавление
    /// новых устройств или обновление значений уже показанных. Creation is the default value
    /// (the CM15 protection table tests for default(eCMModifyType)); the other spellings the
    /// callers use are aliases.
    /// </summary>
    public enum eCMModifyType
    {
        Create = 0,
        Add,
        Update,
        Remove,
        Refresh,
        SetSettingsValue,
        ColumnsTuning,

        None = Create,
        One = Create,
        Recreate = Create,
        Append = Add,
        Modify = Update,
        Delete = Remove,
    }
}

namespace MellaVan.Data
{
    /// <summary>
    /// Формат таблиц в файловом хранилище метабазы
    /// </summary>
    public enum eFileMetaStorageFormat
    {
        Unknown = 0,
        XML = 1,
        CSV = 2,
        Binary = 3,
    }
}

namespace OBDETO.AllDevices.Base
{
    /// <summary>
    /// Режим, в котором открыт редактор/таблица настроек. Callers spell several modes more than
    /// one way; those spellings are aliases of one member.
    /// </summary>
    public enum eStngsEditMode
    {
        None = 0,
        /// <summary>Настройки одного реклоузера (редактирование)</summary>
        Recloser,
        /// <summary>Настройки всех реклоузеров фидера</summary>
        Feeder,
        /// <summary>Настройки всех реклоузеров папки</summary>
        Folder,
        /// <summary>Несколько отдельных реклоузеров</summary>
        AsMultipleRecloserNodes,
        /// <summary>Сравнение реклоузеров</summary>
        RecloserCompare,
        /// <summary>Сравнение произвольных настроек</summary>
        Compare,
        Fast,
        /// <summary>Просмотр импортируемого файла</summary>
        Import,
        /// <summary>Слияние текущих настроек с импортом</summary>
        MergeWithImport = Import, // the import form: with the recloser's settings beside the file it merges them
        /// <summary>Мастер заводских настроек</summary>
        FactoryDefaultsWizard,
        /// <summary>Только просмотр</summary>
        ReadOnly,
        /// <summary>Подготовка настроек к записи в устройство</summary>
        Upload,
        CopyLimit,
        CopyAll1,
        Preview1,
        Preview2,
        Monitoring,
        History,
        Configuration,
        ViewRemote,

        Unknown = None,
        Normal = Recloser,
        Default = Recloser,
        Edit = Recloser,
        AsRecloserNode = Recloser,
        CMSet = Recloser,
        ALL_IN_ONE = Recloser,
        ReCol_CM = Recloser,
        AsFeederNode = Feeder,
        AsFolderNode = Folder,
        Wizard = FactoryDefaultsWizard,
        settings_view = ReadOnly,
        VIEW = ReadOnly,
        SETTINGS = ReadOnly,
        CV_1binary = ReadOnly,
        PrepareToUpload = Upload,
        Mirroring = Import,
    }
}

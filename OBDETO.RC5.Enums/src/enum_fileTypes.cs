
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Соот. статический класс - <see cref="M:fileTypes_LastVer"/>
    /// <para xml:lang ="ru" >Определяет значения видов файлов</para>
    /// </summary>
    [EnumLastVersion(typeof(fileTypes_v2_50_0))]

public enum fileTypes_LastVer
    {
    /// <summary>
    /// Zero marks an invalid file type, the same as in the earlier file-type lists.
    /// </summary>
    fileTypeNone            =  0, /*!< Недопустимое значение */
    fileLogChMsg            =  1, /*!< Файл журнала обмена по каналам. Права доступа: только чтение. Конвертация файла: только между прошивками одной поколенческой линии */
    fileLogComms            =  2, /*!< Файл журнала обмена по протоколу "Обмен с ПК Робот v.1". Протокол не реализован и удален из описания файлов. Права доступа: не определено*/        
    fileLogEvent            =  3, /*!< Файл журнала событий. Права доступа: только чтение. Конвертация файла: только на прошивки одной поколенческой линии */        
    fileLogLdProf           =  4, /*!< Файл журнала профилей нагрузки. Права доступа: только чтение. Конвертация файла: только между прошивками одной поколенческой линии */        
    fileLogFltProf          =  5, /*!< Файл журнала профилей аварий. Права доступа: только чтение. Конвертация файла: только между прошивками одной поколенческой линии */        
    fileLogMalf             =  6, /*!< Файл журнала регистрации неправильностей ВПО. Права доступа: только чтение. Конвертация файла: только между прошивками одной поколенческой линии */        
    fileLogSys              =  7, /*!< Файл системного журнала. Права доступа: только чтение. Конвертация файла: только между прошивками одной поколенческой линии */        
    fileLogSysCts           =  8, /*!< Файл системного журнала (cyclic time stamp). Права доступа: только чтение. Конвертация файла: только между прошивками одной поколенческой линии */        
    fileStateSys            =  9, /*!< Файл хранения состояния ПУ при потере питания. Права доступа: только чтение и запись. Конвертация файла: не реализована */        
    fileStngsSys            = 10, /*!< Файл системных установок ПУ. Права доступа: только чтение и запись. Конвертация файла: только между прошивками одной поколенческой линии */        
    fileStngsProt1          = 11, /*!< Файл установок защит №1. Права доступа: только чтение и запись. Конвертация файла: только между прошивками одной поколенческой линии */     
    fileStngsProt2          = 12, /*!< Файл установок защит №2. Права доступа: только чтение и запись. Конвертация файла: только между прошивками одной поколенческой линии */
    fileStngsProt3          = 13, /*!< Файл установок защит №3. Права доступа: только чтение и запись. Конвертация файла: только между прошивками одной поколенческой линии */
    fileStngsProt4          = 14, /*!< Файл установок защит №4. Права доступа: только чтение и запись. Конвертация файла: только между прошивками одной поколенческой линии */
    fileStngsPCI            = 15, /*!< Файл описания коммуникационных точек. Права доступа: только чтение и запись. Конвертация файла: только между прошивками одной поколенческой линии */        
    fileStngsTCI            = 16, /*!< Файл описания коммуникационных точек (IEC60870-5-104)/ (client#0,server#0). Права доступа: только чтение и запись. Конвертация файла: только на прошивки одной поколенческой линии*/        
    fileStngsTDI            = 17, /*!< Файл описания коммуникационных точек (IEC60870-5-103). Права доступа: только чтение и запись. Конвертация файла: только между прошивками одной поколенческой линии */        
    fileStngsUDDG           = 18, /*!< Файл пользовательских установок дискретных входов. Права доступа: только чтение и запись. Конвертация файла: только между прошивками одной поколенческой линии */        
    fileStngsSensorSim      = 19, /*!< Файл установок шелль-эмулятора датчика. Права доступа: не определено */        
    fileSysCfg              = 20,  /*!< Файл системной конфигурации. Права доступа: только чтение. Конвертация файла: только между прошивками одной поколенческой линии */        
    fileOpCtrl              = 21,  /*!< Файл управления ВПО. Права доступа: только чтение и запись. Конвертация файла: только между прошивками одной поколенческой линии */        
    fileCmdCtrl             = 22, /*!< Файл управления запускаемого подключением к порту CMD по IPv4. Права доступа: только чтение. Конвертация файла: только между прошивками одной поколенческой линии */        
    fileCmbStngsSys         = 23, /*!< Файл системных установок ПУ (CMB-линии ПО совместимого с RCMenu). Права доступа: только чтение и запись. Конвертация файла: с файлом fileStngsSys одной поколенческой линии */          
    fileCmbStngsGrps        = 24, /*!< Файл установок переключений групп уставок ПУ (CMB-линии, ПО совместимого с RCMenu). Права доступа: только чтение и запись. Конвертация файла: не требуется */        
    fileCmbStngsComms       = 25, /*!< Файл установок связи (CMB-линии, ПО совместимого с RCMenu). Права доступа: только чтение и запись. Конвертация файла: не требуется */          
    fileOsc                 = 26, /*!< Файл осциллограммы. Права доступа: только чтение. Конвертация файла: между файлами fileStngsSys одной поколенческой линии. И не вызывают проблем.*/
    /// <summary>
    /// This member is new in 2.50.0 and takes value 27. Every member from fileTypeLast onward
    /// therefore shifts up by one compared with 2.45.0.
    /// </summary>
    fileStngsLibTCC         = 27, /*!< . Добавлен в версии 2.50.0. */
    /// <summary>
    /// fileTypeLast moved from 27 to 28. Raw values stored under 2.45.0 for the types from 27
    /// upward need remapping before they can be read with this enum.
    /// </summary>
    fileTypeLast            = 28,  /*!< Внутренняя константа. Права доступа: не определено. Конвертация файла: не производится*/        
    /// <summary>
    /// For example, the ADEX settings file is 28 in 2.45.0 but 29 here. These types still lie above
    /// fileTypeLast.
    /// </summary>
    fileStngsIS             = 29, /*!< Файл установок ADEX одной поколенческой линии. Права доступа: только чтение и запись. Конвертация файла: не реализована */        
    fileStateIS             = 30, /*!< Файл сохранения состояния ADEX одной поколенческой линии. Права доступа: только чтение и запись. Конвертация файла: не реализована */        
    fileCtrlIS              = 31, /*!< Файл управления ADEX одной поколенческой линии. Права доступа: только запись ADEX. Конвертация файла: не требуется */        
    fileRespsHdrIS          = 32,  /*!< Файл состояния ADEX одной поколенческой линии. Права доступа: только чтение ADEX. Конвертация файла: не требуется */

    /// <summary>
    /// This alias duplicates the value 16 of fileStngsTCI. Name lookup for 16 is ambiguous, so
    /// compare by value.
    /// </summary>
    fileStngsTCI1           = 16, 
    /// <summary>
    /// Combined settings files as 017 (RC5Settings, RC5CombinedSettings) names them.
    /// </summary>
    SystemSettings_V = fileCmbStngsSys,
    ProtSettings_V = fileCmbStngsGrps,
    CommsSettings_V = fileCmbStngsComms,
    /// <summary>
    /// Names used by 017 (RC5ChangeLogRec, RC5UddgSettings) and 007 for the same file types.
    /// </summary>
    UNDEFINED = fileTypeNone,
    UDDG = fileStngsUDDG,
    Settings_system = fileStngsSys,
    Settings_prot_Group1 = fileStngsProt1,
    Settings_prot_Group2 = fileStngsProt2,
    Settings_prot_Group3 = fileStngsProt3,
    Settings_prot_Group4 = fileStngsProt4,
    Settings_PCI = fileStngsPCI,
    Settings_TCI = fileStngsTCI,
    Settings_TDI = fileStngsTDI,
    Settings_operative = fileOpCtrl,
    Sys_boot = fileCmbStngsSys,
    Setpoints_prot = fileCmbStngsGrps,
    Settings_comms = fileCmbStngsComms,
    /// <summary>
    /// Names used by 007 (RC5Session, RC5ConnLogHelper) for the same file types. File type 22 is the
    /// firmware file (RC5Session); the user-defined PCI/TCI points are the points description files.
    /// </summary>
    DEVICE_INFO = fileSysCfg,
    SETTINGS = fileStngsSys,
    EVENTLOG = fileLogEvent,
    FIRMWARE = fileCmdCtrl,
    fileSysState = fileStateSys,
    fileSystemSetting = fileStngsSys,
    fileProtSetting = fileStngsProt1,
    filePCISetting = fileStngsPCI,
    fileTCISetting = fileStngsTCI,
    fileTDISettings = fileStngsTDI,
    fileUDDGSetting = fileStngsUDDG,
    fileSimulatSetting = fileStngsSensorSim,
    fileOscSettings = fileOsc,
    fileTCCSetting = fileStngsLibTCC,
    fileDeviceSetting = fileCmbStngsSys,
    fileUDPCISetting = fileStngsPCI,
    fileUDTCISetting = fileStngsTCI,
    /// <summary>
    /// File kinds 007 names that no RC5 file type above stands for (RC5ConnLogHelper's objects, the
    /// editor and project files RC5Session skips); numbered apart from the RC5 types.
    /// </summary>
    KEYS = 100,
    USERS,
    SCHEDULE,
    ZONES,
    PHONES,
    MESSAGES,
    SOUNDS,
    RADIO_DEVICES,
    VOICE,
    SCRIPTS,
    CERTIFICATES,
    fileUDDGEditorSetting,
    fileUDDGProjectSetting,
    fileSimulatSettingEditor
    } // public enum fileTypes_LastVer

    /// <summary>
    /// <para xml:lang ="ru" >Определяет значения видов файлов (версия 2.50.0)</para>
    /// </summary>
    [EnumVersion("",
        enumName: "fileTypes",
        version: "2.50.0",        
        filePath: "mpm/include/rctypes.h",
        releaseTag: "RC02E_Release_2.50E"
    )]
public enum fileTypes_v2_50_0
    {
    /// <summary>
    /// Values here must stay identical to fileTypes_LastVer, which points at this type through
    /// EnumLastVersion.
    /// </summary>
    fileTypeNone            =  0,
    fileLogChMsg            =  1,
    fileLogComms            =  2,
    fileLogEvent            =  3,
    fileLogLdProf           =  4,
    fileLogFltProf          =  5,
    fileLogMalf             =  6,
    fileLogSys              =  7,
    fileLogSysCts           =  8,
    fileStateSys            =  9,
    fileStngsSys            = 10,
    fileStngsProt1          = 11,
    fileStngsProt2          = 12,
    fileStngsProt3          = 13,
    fileStngsProt4          = 14,
    fileStngsPCI            = 15,
    fileStngsTCI            = 16,
    fileStngsTDI            = 17,
    fileStngsUDDG           = 18,
    fileStngsSensorSim      = 19,
    fileSysCfg              = 20,
    fileOpCtrl              = 21,
    fileCmdCtrl             = 22,
    fileCmbStngsSys         = 23,
    fileCmbStngsGrps        = 24,
    fileCmbStngsComms       = 25,
    fileOsc                 = 26,
    /// <summary>
    /// Value 27 is the insertion point that separates the 2.50.0 numbering from the 2.45.0
    /// numbering.
    /// </summary>
    fileStngsLibTCC         = 27,
    fileTypeLast            = 28,
    fileStngsIS             = 29,
    fileStateIS             = 30,
    fileCtrlIS              = 31,
    fileRespsHdrIS          = 32,
    /// <summary>
    /// This member has the same value as fileStngsTCI. Enum.Parse accepts either name.
    /// </summary>
    fileStngsTCI1           = 16
    } // public enum fileTypes_v2_50_0
}

using System;
using System.IO;
using CYDENOR.Common;
using OBDETO.Data.TCC;
using MellaVan.Data;

namespace OBDETO.Data
{
    /// <summary>
    /// Сервис путей
    /// Критерии включения того или иного пути в данный сервис:
    /// 1. Путь, который должен быть один во всех местах, где он может
    /// понадобиться, не зависимо от состояния программы, а так же - свойства
    /// - проекта и языка.
    ///
    /// Пример включения - путь к каталогу с шаблонами данных в Metabase
    /// Метабаза загружается автономно при старте и может быть только одна
    /// в рамках рабочего каталога (который может быть только один). И этот
    /// каталог может быть жестко задан не зависимо от того какой проект
    /// открыт. Как и выше по аналогии - все остальные файлы и каталоги
    /// программы.
    /// </summary>
    public static class PathService
    {
        private static bool Initialized = false;

        public static void Init(string exePath) {
            if (Initialized)
            {
                // Init may be called only once per process; a second call throws even with the
                // same path.
                throw new Exception("PathService is already initialized");
            }

            ExePath = exePath;

            Initialized = true;
        }

        public static bool IsInitialized
        {
            get { return Initialized; }
        }

        private static string ExePath { get; set; }
        private static string ApplicationDirectory
        {
            get
            {
                // Every path under the application directory throws until Init has been called.
                if (CYDENOR.Common.Helper.IsEmpty(ExePath))
                {
                    throw new Exception("Initialize PathService first");
                }

                return Path.GetDirectoryName(ExePath);
            }
        }


        public static string MetabasePath
        {
            get { return Path.Combine(ApplicationDirectory, "Metabase.zip"); }
        }
        public static string MyDocumentsDir
        {
            get
            {
                // Paths under My Documents do not depend on Init and stay available before it is
                // called.
                string mydocs =
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                string result = Path.Combine(mydocs, "OBDETO Lite");

                return result;
            }
        }
        public static string DefaultDatabasesDir
        {
            get { return Path.Combine(MyDocumentsDir, "Databases"); }
        }
        private static string FirmwareStorageDir
        {
            get { return Path.Combine(MyDocumentsDir, "Firmwares"); }
        }

        public static string ExportDir
        {
            get { return Path.Combine(MyDocumentsDir, "Export"); }
        }
        public static string RC5UpdLogsDir
        {
            get { return Path.Combine(MyDocumentsDir, "RC5UpdLogs"); }
        }


        public static string TELCOMMSDir
        {
            get { return Path.Combine(ApplicationDirectory, "TELCOMMS"); }
        }

        public static string CommSrvDir
        {
            get { return Path.Combine(ApplicationDirectory, "CommSrv"); }
        }
        public static string RCObjConvertersPath
        {
            get { return Path.Combine(CommSrvDir, "RCObjConverters.xml" ); }
        }
        public static string RC5WcfServiceExePath
        {
            get { return Path.Combine(ApplicationDirectory, "OBDETO.RC5.Wcf.exe" ); }
        }

        public static string GetFirmwareStorageDir(eDevSeries series)
        {
            return Path.Combine(FirmwareStorageDir, series.ToString());
        }

        private static string HelpDir
        {
            get { return Path.Combine(ApplicationDirectory, "Help"); }
        }

        /// <summary>
        /// Путь к системной библиотеке кривых ВВТХ
        /// </summary>
        public static string SystemTCCStoragePath { get { return Path.Combine(ApplicationDirectory, "System.tcclib"); } }

        /// <summary>
        /// Путь к пользовательской библиотеке кривых ВВТХ
        /// </summary>
        public static string UserTCCStoragePath { get { return Path.Combine(MyDocumentsDir, "User.tcclib"); } }

        /// <summary>
        /// Путь к системной библиотеке функций переназначения в контексте устройств УЗО серии РС5
        /// </summary>
        public static string SystemUDDGLibraryPath { get { return Path.Combine(ApplicationDirectory, "System.uddglib"); } }

        /// <summary>
        /// Путь к пользовательской библиотеке функций переназначения в контексте устройств УЗО серии РС5
        /// </summary>
        public static string UserUDDGLibraryPath { get { return Path.Combine(MyDocumentsDir, "User.uddglib"); } }

        /// <summary>
        /// Путь к системной библиотеке предустановок SS
        /// </summary>
        public static string SystemSSPresetsLibraryPath { get { return Path.Combine(ApplicationDirectory, "System.ssplib"); } }

        /// <summary>
        /// Путь к пользовательской библиотеке предустановок SS
        /// </summary>
        public static string UserSSPresetsLibraryPath { get { return Path.Combine(MyDocumentsDir, "User.ssplib"); } }

        /// <summary>
        /// Путь к системной библиотеке конфигурации функций устройств
        /// </summary>
        public static string SystemFuncConfLibraryPath { get { return Path.Combine(ApplicationDirectory, "System.fncfglib"); } }

        /// <summary>
        /// Путь к пользовательской библиотеке конфигурации функций устройств
        /// </summary>
        public static string UserFuncConfLibraryPath { get { return Path.Combine(MyDocumentsDir, "User.fncfglib"); } }

        public static string SampleSysState_RC5 { get { return Path.Combine(ApplicationDirectory, "SysState.RC5.sample.xml"); } }

        public static string SampleSysState_CM15 { get { return Path.Combine(ApplicationDirectory, "SysState.CM15.sample.xml"); } }

        public static string VALVIZODir        { get { return Path.Combine(ApplicationDirectory, "VALVIZO");             } }
        public static string VALVIZOExePath    { get { return Path.Combine(VALVIZODir, "VALVIZO.exe");  } }

        public static string LegacyImporterExePath { get { return Path.Combine(ApplicationDirectory, "LegacyImporter.exe"); } }
        public static string TranslChangesPath     { get { return Path.Combine(ApplicationDirectory, "translation changes.v2.xml"); } }

        private static string GetObdetoHelpPath(eLangs lang)
        {
            return Path.Combine(HelpDir, Helper.Fill("OBDETO Lite.{0}.chm", lang));
        }

        /// <summary> Путь к подходящему файлу клиентской справки </summary>
        public static string GetObdetoHelpPath(eLangs lang, bool defaultIfNotExists = true)
        {
            // Unlike the other members, this returns null instead of throwing when the service is
            // not initialized.
            if (Helper.IsEmpty(ExePath)) { return null; }

            string result = GetObdetoHelpPath(lang);

            // Russian help is the fallback; a missing Russian file is still returned as is,
            // without a further check.
            if ((lang != eLangs.RUS) && !File.Exists(result)) { // doesn't exists
                if (defaultIfNotExists) {
                    result = GetObdetoHelpPath(eLangs.RUS);
                }
            }

            return result;
        }

        public static string CM15_SN_RangesPath { get { return Path.Combine(ApplicationDirectory, "CM15_SN_ranges.xml"); } }

        /// <summary>
        /// Загрузка данных методанных (<see cref="Metabase"/>) системы по пути по умолчанию
        /// </summary>
        /// <param name="path">
        /// Путь к архиву Metabase.zip. If null, <see cref="PathService.MetabasePath"/> is used
        /// </param>
        /// <param name="lang">
        /// Язык загружаемых строковых констант (сообщений). Defaults to <see cref="eLangs.RUS"/>
        /// </param>
        ///
        /// <param name="loadCache">Если true - создаёт кэш древовидных
        /// структур далее под именем <see cref="StructTreeCache"/></param>
        ///
        /// <param name="wrk"> Optional. BackgroundWorker whose ProgressChanged event receives progress updates. </param>
        /// <param name="progressCallback"> Optional. Callback method for ProgressChanged event on caller thread. </param>
        /// <returns></returns>
        public static Metabase LoadMetabase(string path, eLangs lang = eLangs.RUS,
                                            bool loadCache = false,
                                            System.ComponentModel.BackgroundWorker wrk = null,
                                            System.ComponentModel.ProgressChangedEventHandler progressCallback = null,
                                            eSysStructs[] structs = null
                                            ) {

            using (CYDENOR.Common.StopwatchRegion.New("LoadMetabase")) {

                // Passing null selects the default archive next to the executable.
                var result = Metabase.LoadFromFileStorage( path ?? MetabasePath, lang, wrk, progressCallback, true );

                if (loadCache) {
                    using (CYDENOR.Common.StopwatchRegion.New("StructTreeCache.Init")) {
                        StructTreeCache.Init(result, lang, wrk, progressCallback, structs );
                    }
                }

                // The curve libraries are initialized on every load, whether or not the cache was
                // requested.
                TCCLibraryManager.Init(SystemTCCStoragePath, UserTCCStoragePath);

                return result;
            }
        }



    } // end of PathService
}

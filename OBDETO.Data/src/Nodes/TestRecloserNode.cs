/*
 * Maps well-known objects of one device series to file paths under a node directory's CMData tree.
 * Each journal kind gets its own subfolder under Journals, system state goes to SysState, and
 * every settings group shares Settings. File names come from CMFilename using Series, so changing
 * Series changes every name built afterwards. Folders are created on disk only when a caller
 * passes createDir as true.
 */
using System;
using System.IO;
using CYDENOR.Common;
using MellaVan.Data;

namespace OBDETO.Data.Nodes
{
    /// <summary>Нода для TestRecloser</summary>
    public class TestRecloserNode : IWellknownObjectStorage
    {
        /// <summary> Каталог CMData </summary>
        private readonly string CMDataDir;

        /// <summary> Нода "журналы" - собирается из всех журналов сразу </summary>
        private readonly string JournalsDir;

        /// <summary> Нода - структура уставок системы </summary>
        private readonly string SettingsDir;

        /// <summary>
        /// Only builds the three path strings from nodeDir; nothing is checked or created on disk
        /// here.
        /// </summary>
        public TestRecloserNode(string nodeDir, eDevSeries series) {
            Series = series;
            CMDataDir = Path.Combine(nodeDir, "CMData");
            JournalsDir = Path.Combine(CMDataDir, "Journals");
            SettingsDir = Path.Combine(CMDataDir, "Settings");
        }

        /// <summary> Файлы какой серии мы здесь удерживаем... </summary>
        public eDevSeries Series { get; set; }

        /// <summary> Получить путь к каталогу, собираемому "говорящими"
        /// составляющими по указанному eWellknownObjects </summary>
        private string GetSpecialDir(eWellknownObjects wko, bool createDir = false) {
            string dir = "";

            // Each listed journal kind gets a folder named by wko.ToString(), such as
            // nodeDir/CMData/Journals/<name>. Any kind not listed in this switch throws, so a new
            // object kind must be added here before it can be used.
            switch (wko) {
                case eWellknownObjects.PrimaryProgramLog: 
                case eWellknownObjects.PrimarySystemLog:
                case eWellknownObjects.SecondaryProgramLog: 
                case eWellknownObjects.SecondarySystemLog:
                case eWellknownObjects.PrimaryMeasuringLog: 
                case eWellknownObjects.SecondaryMeasuringLog:
                case eWellknownObjects.MDZLog: 
                case eWellknownObjects.ADZHSLog:
                case eWellknownObjects.WaveCaptureLog: 
                case eWellknownObjects.ADMLog:
                case eWellknownObjects.AccountingPowerLog:
                case eWellknownObjects.OsychDynamics:
                case eWellknownObjects.LoadProfileLog:
                case eWellknownObjects.FaultProfileLog: {
                    dir = Path.Combine(JournalsDir, wko.ToString());
                } break;

                // System state uses CMData/SysState rather than the Journals or Settings folder.
                case eWellknownObjects.AllSystemState: {
                    dir = Path.Combine(CMDataDir, "SysState");
                } break;

                // All five settings groups resolve to the same folder, so their files are told
                // apart only by the file name CMFilename builds.
                case eWellknownObjects.PrimarySetsGroup:
                case eWellknownObjects.SecondarySetsGroup:
                case eWellknownObjects.PermissionsGroup:
                case eWellknownObjects.ConfigurationGroup:
                case eWellknownObjects.AlarmSetsGroup: {
                    dir = SettingsDir;
                } break;

                default: {
                    throw new Exception(Helper.Fill("Unsupported dir type for:{0}", wko));
                }
            }

            // Directory.CreateDirectory also creates missing parent folders, so CMData and
            // Journals appear on first use when createDir is true.
            if (createDir && ! Directory.Exists(dir)) {
                Directory.CreateDirectory(dir);
            }

            return dir;
        }


        /// <summary>
        /// Joins the per-object folder with the file name for this object, series and kind. Passing
        /// createDir makes sure the folder exists before the path is returned.
        /// </summary>
        public string GetSettingPath(eWellknownObjects wko, eCMSettingsKinds kind, bool createDir = false) {
            string dir = GetSpecialDir(wko, createDir);
            return dir != null
                ? Path.Combine(dir, CMFilename.GetSettingFilename(wko, Series, kind))
                : null;
        }

        /// <summary>
        /// Skips GetSpecialDir and always uses the shared Settings folder with the fixed name
        /// Settings.changes.xml.
        /// </summary>
        public string GetSettingsChangesPath(bool createDir = false) {
            string dir = SettingsDir;
            if (createDir && ! Directory.Exists(dir)) {
                Directory.CreateDirectory(dir);
            }

            return Path.Combine(dir, "Settings.changes.xml");
        }

        /// <summary>
        /// Calls GetSpecialDir without createDir, so the returned file may sit in a SysState folder
        /// that does not exist yet.
        /// </summary>
        public string GetLastSysStatePath() {
            string dir = GetSpecialDir( eWellknownObjects.AllSystemState);
            return Path.Combine( dir, CMFilename.GetLastSysStateFilename(Series) );
        }

        public string GetLastJournalPath(eWellknownObjects logType)	{
            throw new NotSupportedException();
        }

        public string GetNextJournalVolumePath(eWellknownObjects logType) {
            throw new NotSupportedException();
        }

        public string GetUDNameCachePath(bool createDir = false) {
            throw new NotSupportedException();
        }

        public TimeSpan? GetTimeZoneUtcOffset() {
            throw new NotSupportedException();
        }

        public CMFuncConf LoadCMFuncConf(eCMSettingsKinds kind) {
            throw new NotSupportedException();
        }
    } // end of TestRecloserNode
}

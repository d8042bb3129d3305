using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using CYDENOR.Common;
using OBDETO.Localization;

namespace CMFwUpdater
{
    /// <summary>
    /// Keeps a named system mutex alive for the life of the process so a second copy can detect the
    /// first.
    /// </summary>
    class SingleInstance
    {
        /// <summary>
        /// Held in a static field so the mutex is not collected and released while the process
        /// runs.
        /// </summary>
        private static Mutex appMutex;

        /// <summary>
        /// A lock on a file named after the mutex, held for the life of the process: under Mono a
        /// named mutex is not seen by other processes, a file lock is.
        /// </summary>
        private static FileStream appLock;

        /// <summary>
        /// False when another process holds the lock. When the file cannot be opened at all only the
        /// mutex decides.
        /// </summary>
        private static bool TryLockFile(string name)
        {
            FileStream fs;
            try
            {
                fs = new FileStream(Path.Combine(Path.GetTempPath(), name + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            }
            catch (Exception)
            {
                return true;
            }
            try
            {
                fs.Lock(0, 1);
            }
            catch (IOException)
            {
                fs.Dispose();
                return false;
            }
            appLock = fs;
            return true;
        }

        /// <summary>
        /// The name comes from the assembly's GuidAttribute. Indexing [0] throws if the assembly
        /// has no such attribute.
        /// </summary>
        static string GetApplicationMutexName()
        {
            var guid = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), true);
            string appFileName = Helper.Fill("fwupd_{0}", (guid[0] as GuidAttribute).Value);
            return appFileName;
        }

        private static bool IsMutexExists(string mutexName)
        {
            try
            {
                using (Mutex newMutex = Mutex.OpenExisting(mutexName))
                {
                    newMutex.Close();
                    return true;
                }
            }catch(WaitHandleCannotBeOpenedException)
            {
                return false;
            }
            catch(Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Проверяет, запущена ли уже другая копия программы.
        /// </summary>
        public static bool Check()
        {
            var createNew = false;
            // Requests initial ownership. createNew is false when another process already created
            // a mutex with this name.
            var cm = new Mutex(true, GetApplicationMutexName(), out createNew);
            appMutex = cm;
            if (!createNew)
                return true;
            if (!TryLockFile(GetApplicationMutexName()))
                return true;
            return false;
        }
    }
}

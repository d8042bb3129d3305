using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.RC5.Wcf.Common;

namespace OBDETO.RC5.Wcf
{
    /// <summary>
    /// Starts, detects and stops the external comms server process. Its presence is detected
    /// through a named mutex, not through the process handle.
    /// </summary>
    static class CommsSrv
    {
        private const string COMMSSRV_NAME = "telcomms";
        private const string COMMSSRV_MUTEX_NAME = "COXInstanceManager_InstanceList_Mutex_CommSrv";

        private static Process CydenorCommsSrvProcess {get; set;}

        private static string COMMSSRV_EXE = "telcomms.exe";

        private static string GetCommSrvPath()
        {
            return Path.Combine(PathService.CommSrvDir, COMMSSRV_EXE);
        }

        /// <summary>
        /// Set once the path service and DAL are initialised. Stop only asks the DAL to shut the
        /// server down when this is true.
        /// </summary>
        private static bool Initialized = false;

        /// <summary>
        /// Runs only once. The last step kills every running process named telcomms, including ones
        /// that other programs started.
        /// </summary>
        public static void Init()
        {
            if (Initialized)
            {
                return;
            }

            //init PathService
            string s = new Uri(typeof(CommsSrv).Assembly.CodeBase).LocalPath;
            OBDETO.Data.PathService.Init(s);

            //Init wcf dll
            RC5DAL.Init(PathService.CommSrvDir, PathService.RCObjConvertersPath);
            Initialized = true;

            //kill all instances
            KillAllInstances();
        }

        /// <summary>
        /// Debug mode - find all commsrv instancies and kill them
        /// </summary>
        private static void KillAllInstances()
        {
            try
            {
                foreach (Process p in Process.GetProcessesByName(COMMSSRV_NAME))
                {
                    try
                    {
                        Console.WriteLine(Helper.Fill("running CommSrv found:{0}, killing..", p));
                        p.Kill();
                    }
                    catch (Exception) { }
                }
            }
            catch { }
        }

        internal static void Start()
        {
            //get exe path
            string path = GetCommSrvPath();

            //start new CommSrv process
            ProcessStartInfo psi = new ProcessStartInfo(path);
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            CydenorCommsSrvProcess = Process.Start(psi);
        }

        private static void Stop()
        {
            if (Initialized)
            {
                RC5DAL.ShutdownCommSrv();
            }
        }

        /// <summary>
        /// True while the comms server holds its named mutex (or, where that mutex is not found,
        /// answers on its link). Any other failure to open it counts as absent.
        /// </summary>
        public static bool Exists()
        {
            try
            {
                using (var m = Mutex.OpenExisting(COMMSSRV_MUTEX_NAME))
                {
                    m.Close();
                    return true;
                }
            }
            catch (WaitHandleCannotBeOpenedException)
            {
                // Mono keeps named mutexes inside one process: there the server is found by its link
                return RC5DAL.CommSrvAnswers();
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Make sure CommSrv is started - use this instead of Start()
        /// </summary>
        internal static void StartAndWait(int timeoutSec = 20)
        {
            Start();

            DateTime t = DateTime.Now;
            do
            {
                Thread.Sleep(100);
                if (DateTime.Now.Subtract(t) > TimeSpan.FromSeconds(timeoutSec))
                {
                    return;
                }
            }
            while (!Exists());
        }

        /// <summary>
        /// Asks the DAL to shut down first, then waits up to timeoutSec for the mutex to disappear.
        /// A process started here is then killed if it is still running.
        /// </summary>
        internal static void Stop(int timeoutSec)
        {
            if (Initialized)
            {
                //request dll to close commsrv
                RC5DAL.ShutdownCommSrv();

                //wait until stopped
                DateTime t = DateTime.Now;
                do
                {
                    Thread.Sleep(100);
                    if (DateTime.Now.Subtract(t) > TimeSpan.FromSeconds(timeoutSec))
                    {
                        break;
                    }
                }
                while (Exists());
            }

            // Only a process started by this class can be killed here. Servers started elsewhere
            // rely on the DAL shutdown alone.
            if (CydenorCommsSrvProcess != null && !CydenorCommsSrvProcess.HasExited)
            {
                try
                {
                    CydenorCommsSrvProcess.Kill();
                    CydenorCommsSrvProcess.Close();
                    CydenorCommsSrvProcess = null;
                }
                catch { }
            }
        }

        internal static void Restart(int timeoutSec = 20)
        {
            if (Exists())
            {
                Stop(timeoutSec);
            }
            StartAndWait(timeoutSec);
        }
    }
}

/*
 * Entry point that parses the arguments, sets up the comms layer and then either runs a console
 * test against one device or hosts the WCF service. In service mode the host is built, with its
 * configured port replaced when another is given. It returns at once if a service already answers
 * on that port. Otherwise it opens, takes a mutex named for the port, and runs until the parent
 * process ends or Enter is pressed. Shutdown closes the host, stops the comms server and releases
 * the mutex.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using OBDETO.Data;
using OBDETO.RC5.Wcf.Common;

namespace OBDETO.RC5.Wcf
{
    class Program
    {
        private static string SingleInstanceMutexName = null;
        private static Mutex SingleInstanceMutex = null;

        static void Main(string[] args)
        {
            // Created before parsing so the catch block can read ParentPID even when Parse throws;
            // ParentPID is then null, and the key pause happens.
            CmdLineArgs cmdArgs = new CmdLineArgs();
            try
            {
                cmdArgs = CmdLineArgs.Parse(args);

                if (cmdArgs.TestMode)
                {
                    CommsSrv.Init();

                    //start commsrv
                    CommsSrv.StartAndWait();

                    // Device serial number that the console test run passes to TestDAL.
                    uint snm = 6336;
                    TestDAL.Start(snm);
                }
                else
                {
                    //Init wcf dll
                    CommsSrv.Init();

                    //run wcf service
                    RunAsWCFService(cmdArgs);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());

                //no pause if was run from another program
                if (cmdArgs.ParentPID == null)
                {
                    PressAnyKey();
                }
                return;
            }
        }

        /// <summary>
        /// Returns false only when GetProcessById throws ArgumentException, which it does when no
        /// running process has that id.
        /// </summary>
        private static bool IsProcessExists(int pid)
        {
            try
            {
                using (var proc = System.Diagnostics.Process.GetProcessById(pid))
                {
                    return proc != null;
                }
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the serviceModel section of this executable's config file and returns the first
        /// service element whose name equals the given one, or null when none matches.
        /// </summary>
        private static System.ServiceModel.Configuration.ServiceElement GetServiceConfig(string name)
        {
            System.Configuration.Configuration configFileObj = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            System.ServiceModel.Configuration.ServiceModelSectionGroup serviceModelSectionGroup = System.ServiceModel.Configuration.ServiceModelSectionGroup.GetSectionGroup(configFileObj);
            System.ServiceModel.Configuration.ServiceElementCollection serviceElementCollection = serviceModelSectionGroup.Services.Services;

            // find the specified service element
            foreach (System.ServiceModel.Configuration.ServiceElement serviceElement in serviceElementCollection)
            {
                // compare to the service type constructor
                if (serviceElement.Name == name)
                {
                    return serviceElement;
                }
            }
            return null;
        }

        /// <summary>
        /// Service entries in the config are looked up by the implementing type's full name.
        /// </summary>
        private static System.ServiceModel.Configuration.ServiceElement GetServiceConfig()
        {
            var name = typeof(ServiceImpl).FullName;
            var el = GetServiceConfig(name);
            return el;
        }

        /// <summary>
        /// A custom host is used only when a port is given, the config has at least one base
        /// address and that address's port differs. For example, config port 8080 with /port=8081
        /// gives a CustomServiceHost on 8081. With /port=8080 or with no port, a plain ServiceHost
        /// configured from the file is returned.
        /// </summary>
        private static ServiceHost CreateServiceHost(int? port)
        {
            if (port != null)
            {
                var el = GetServiceConfig();
                if (el.Host.BaseAddresses.Count > 0)
                {
                    Uri baseAddr = new Uri(el.Host.BaseAddresses[0].BaseAddress);
                    if (baseAddr.Port != port)
                    {
                        // Set before construction because the ServiceHost constructor calls
                        // ApplyConfiguration, which reads this static value.
                        CustomServiceHost.Port = port.Value;
                        var sh = new CustomServiceHost(typeof(ServiceImpl));
                        return sh;
                    }
                }
            }

            return new ServiceHost(typeof(ServiceImpl));
        }

        internal class CustomServiceHost: ServiceHost
        {
            public static int Port
            {
                get;
                set;
            }

            public CustomServiceHost(Type svc) : base(svc) {}

            /// <summary>
            /// Rewrites the first base address of the loaded config element to the chosen port and
            /// then loads that element, so the host listens on the new port. When the config has no
            /// base address, nothing is loaded.
            /// </summary>
            protected override void ApplyConfiguration()
            {
                // Load information from config file
                var el = GetServiceConfig();
                if (el.Host.BaseAddresses.Count > 0)
                {
                    var b = new UriBuilder(el.Host.BaseAddresses[0].BaseAddress);
                    b.Port = Port;
                    el.Host.BaseAddresses[0].BaseAddress = b.ToString();
                    this.LoadConfigurationSection(el);
                }
            }
        }

        private static void RunAsWCFService(CmdLineArgs args)
        {
            ServiceHost sh = null;
            try
            {
                //create and run service host
                sh = CreateServiceHost(args.Port);

                //check portnumber
                Uri baseAddr = sh.BaseAddresses.First();
                // Checked before Open, so a second instance on the same port prints a message and
                // returns without hosting.
                if (RC5DALHelper.IsWCFServiceExists(baseAddr.Port))
                {
                    Console.WriteLine("The service is already started");

                    //no pause if was run from another program
                    if (args.ParentPID == null)
                    {
                        PressAnyKey();
                    }
                    return;
                }
                else
                {
                    //set unique name for mutex
                    SingleInstanceMutexName = RC5DALHelper.GetMutexName(baseAddr.Port);
                }

                // The mutex is created only after Open succeeds, so a host that fails to open
                // never holds it.
                sh.Open();
                Console.WriteLine("The service is ready at {0}", baseAddr);

                //start mutex only when service started successfully
                SingleInstanceMutex = new Mutex(true, SingleInstanceMutexName);

                // With a parent id, the service lives as long as that process, which is polled
                // every 100 ms; otherwise it waits for Enter on the console.
                if (args.ParentPID != null)
                {
                    //wait until parent process exists
                    do
                    {
                        Thread.Sleep(100);
                    }
                    while (IsProcessExists((int)args.ParentPID));
                }
                else
                {
                    //wait until enter pressed
                    Console.WriteLine("Press <Enter> to stop service...");
                    Console.ReadLine();
                }

                //stop service host
                sh.Close();

                //stop commsrv
                CommsSrv.Stop(15);

                //delay to make sure stopped
                Thread.Sleep(100);

                //release mutex
                SingleInstanceMutex.ReleaseMutex();
            }
            catch (Exception ex)
            {
                // Passes the failure on to Main, which prints it, but the finally block closes the
                // host first.
                throw ex;
            }
            finally
            {
                //make sure stoped
                if (sh != null)
                {
                    // The host is closed here again so that it is shut on every path, including
                    // the early return and exceptions; any exception from this close is ignored.
                    try
                    {
                        sh.Close();
                    }
                    catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Blocks until a key is pressed so that a console started by hand stays open to show the
        /// message.
        /// </summary>
        private static void PressAnyKey()
        {
            Console.WriteLine("Press any key to exit...");
            Console.ReadKey();
        }
    }
}

/*
 * Turns the process arguments into a settings object with a test-mode flag, an optional parent
 * process id and an optional port. Each argument is lowercased and matched in turn, and unknown
 * ones are ignored.
 */
using System;
using System.Linq;
using CYDENOR.Common;

namespace OBDETO.RC5.Wcf
{
    class CmdLineArgs
    {
        /// <summary>
        /// Matched only as the whole argument after lowercasing, so "/TEST" counts but "/test1"
        /// does not.
        /// </summary>
        private const string TESTMODE = "/test";
        private const string PARENT_PID = "/parent_pid=";
        private const string PORT = "/port=";

        public CmdLineArgs()
        {
            TestMode = false;
            ParentPID = null;
        }

        public bool TestMode { get; private set; }

        public int? ParentPID { get; private set; }

        public int? Port { get; private set; }

        /// <summary>
        /// Later arguments overwrite earlier ones, so "/port=1" then "/PORT=2" gives Port 2. A
        /// value that is not an integer makes Int32.Parse throw, and Main catches and prints that.
        /// </summary>
        public static CmdLineArgs Parse(string[] args)
        {
            CmdLineArgs ret = new CmdLineArgs();

            foreach (var s in args.ToList().Select(o => o.ToLower()))
            {
                if (s == TESTMODE)
                {
                    ret.TestMode = true;
                }
                else if (s.StartsWith(PARENT_PID))
                {
                    ret.ParentPID = Int32.Parse(Helper.RemovePrefix(s, PARENT_PID));
                }
                else if (s.StartsWith(PORT))
                {
                    ret.Port = Int32.Parse(Helper.RemovePrefix(s, PORT));
                }
            }

            return ret;
        }
    }
}

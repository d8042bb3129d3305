using System;
using CYDENOR.Common;

namespace OBDETO.RC5.Linux
{
    /// <summary>
    /// One shell command run over SSH, with its output. SuccessText, when given, is the text the
    /// command prints on success (usually through a trailing echo).
    /// </summary>
    internal class SshExecCmdItem
    {
        public SshExecCmdItem(string cmdLine, string successText = null, TimeSpan? timeout = null, bool runInBackground = false)
        {
            CmdLine = cmdLine;
            SuccessText = successText;
            Timeout = timeout;
            RunInBackground = runInBackground;
        }

        public string CmdLine { get; private set; }
        public string SuccessText { get; private set; }
        public TimeSpan? Timeout { get; private set; }
        public bool RunInBackground { get; private set; }

        public string Result { get; set; }
        public string Error { get; set; }

        /// <summary>
        /// True when no success text is expected, or when the command output contains it.
        /// </summary>
        public bool CheckSuccessText()
        {
            if (Helper.IsEmpty(SuccessText))
                return true;
            return Result != null && Result.Contains(SuccessText);
        }

        public override string ToString()
        {
            return CmdLine;
        }
    }
}

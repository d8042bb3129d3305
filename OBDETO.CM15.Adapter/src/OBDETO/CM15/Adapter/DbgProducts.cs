/*
 * Debug-only helpers that append timestamped lines to a log file and dump raw bytes or text into a
 * log directory; calls are compiled away unless DEBUG is defined where they are called. LogDir
 * must be set first, because its setter also fixes the log file path. Every IO failure is
 * swallowed, so logging never interrupts the caller.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using CYDENOR.Common;

namespace OBDETO.CM15.Adapter
{
	class Untar
	{
		bool m_IsEOF;

		public bool IsOpen() { return false; }
		public bool IsEOF() { return this.m_IsEOF; }
	}

	class Dbg
	{
		static string _logDir;
		static string _logPath;
		static object _lockDbgMsg;

		static Dbg()
		{
			_lockDbgMsg = new object();
		}

		internal static string LogDir
		{
			get { return _logDir; }
			set
			{
				_logDir = value;
				// Until this setter runs, LogPath stays null and WriteLine writes nothing.
				_logPath = Path.Combine(_logDir, "cm15_connector.log");
			}
		}

		internal static string LogPath
		{
			get { return _logPath; }
		}

		[DebuggerStepThrough]
		[Conditional("DEBUG")]
		public static void WriteLine(string source, string method, string message)
		{
            // The lock keeps concurrent appends from interleaving or colliding on the shared file.
            lock (_lockDbgMsg)
            {
				try
				{
					if (LogPath != null)
					{
						// Milliseconds follow a colon rather than a dot, and the source and
						// optional method are then tab-separated from the message.
						String time = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss:fff");
						if (string.IsNullOrEmpty(method))
						{
							time += string.Format(" [{0}]\t\t{1}", source, message);
						}
						else
						{
							time += string.Format(" [{0}.{1}]\t\t{2}", source, method, message);
						}
                        time += Environment.NewLine;
                        File.AppendAllText(LogPath, time, Encoding.UTF8);
					}
				}
				catch
				{ // simply protect
				}
			}
		}

		[DebuggerStepThrough]
		[Conditional("DEBUG")]
		public static void WriteLine(string source, string message)
		{
		}

		[DebuggerStepThrough]
		[Conditional("DEBUG")]
		public static void SaveBytes(string filename, byte[] bytes)
		{
			if (bytes == null)
			{
				return;
			}
			try
			{
                // With LogDir unset, Path.Combine throws and the catch ignores it, as it does any
                // IO error.
                var path = Path.Combine(Dbg.LogDir, filename.ReplaceInvalidPathChars('_'));
				File.WriteAllBytes(path,bytes);
			}
			catch (Exception)
			{
                // simply protect
			}
		}

        [Conditional("DEBUG")]
        [DebuggerStepThrough]
		public static void SaveText(string filename, string text)
		{
			try
			{
                var path = Path.Combine(Dbg.LogDir, filename.ReplaceInvalidPathChars('_'));
                File.WriteAllText(path,text);
			}
			catch (Exception)
			{
                // simply protect
			}
		}
	}
}

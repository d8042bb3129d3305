/*
 * Writes messages to the console and appends them to a log file. Level sets four flags that gate
 * the internal methods and MethodCall, while Info, Warn and Error always write. Plain messages go
 * through Log. Errors take a separate path that adds the time and ERROR, and writes exception
 * details to the file only. Failed file writes are swallowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYDENOR.Common;

namespace OBDETO.Automation
{
	public class Logger
	{
		private readonly string _path;
		/// <summary>
		/// Starting at -1 makes the constructor's Level assignment differ, so the flags get
		/// computed.
		/// </summary>
		private int _level = -1;

		/// <summary>
		/// Creates the log's folder if needed, then writes and deletes the file. An unwritable path
		/// therefore fails here, and each logger starts with no earlier log at that path.
		/// </summary>
		public Logger(string path, int level = 3, bool consoleOutput = true)
		{
			_path = path;
			ConsoleOutput = consoleOutput;
			Level = level;
			string dir = System.IO.Path.GetDirectoryName(_path);
			if (dir.IsNotEmpty() && !System.IO.Directory.Exists(dir))
				System.IO.Directory.CreateDirectory(dir);
			System.IO.File.WriteAllText(_path, "some text");
			System.IO.File.Delete(_path);
		}

		public string Path { get { return _path; } }

		public int Level
		{
			get { return _level; }
			set
			{
				if (_level != value)
				{
					_level = value;
					// Example: level 2 turns on warnings and errors but not info or method calls;
					// 0 or less turns on none.
					LogFuncCalls = value >= 3;
					LogInternalInfo = value >= 3;
					LogInternalWarn = value >= 2;
					LogInternalError = value >= 1;
				}
			}
		}
		public bool ConsoleOutput { get; set; }

		public bool LogFuncCalls { get; private set; }
		public bool LogInternalInfo { get; private set; }
		public bool LogInternalWarn { get; private set; }
		public bool LogInternalError { get; private set; }

		public void Info(string msg)
		{
			Log(msg, true);
		}

		public void InfoWithoutTime(string msg)
		{
			Log(msg, false);
		}

		/// <summary>
		/// Warnings carry no timestamp, the same as InfoWithoutTime.
		/// </summary>
		public void Warn(string msg)
		{
			Log(msg, false);
		}

		public void Error(Exception ex)
		{
			Error(ex.Message, ex.ToString());
		}

		public void Error(string msg)
		{
			Error(msg, null);
		}

		private void Log(string msg, bool time)
		{
			if (time)
			{
				msg = $"{DateTime.Now.ToString("HH:mm:ss")} {msg}";
			}

			if (ConsoleOutput)
			{
				Console.WriteLine(msg);
			}

			if (_path.IsNotEmpty())
			{
				try
				{
					System.IO.File.AppendAllText(_path, msg + Environment.NewLine);
				}
				catch (Exception) {; }
			}
		}

		private void Error(string msg, string details)
		{
			StringBuilder txt = new StringBuilder();
			// The console gets only this timestamped line; the file also gets any details on the
			// lines after it.
			txt.AppendFormat("{0:HH:mm:ss} ERROR: {1}", DateTime.Now, msg);
			if (ConsoleOutput)
			{
				Console.WriteLine(txt.ToString());
			}

			try
			{
				txt.AppendLine();
				if (details.IsNotEmpty())
					txt.AppendLine(details);
				System.IO.File.AppendAllText(_path, txt.ToString());
			}
			catch (Exception) {; }
		}

		internal void InternalInfo(string text, Dictionary<string, object> args)
		{
			if (!LogInternalInfo)
				return;

			StringBuilder txt = new StringBuilder();
			txt.AppendLine(text);
			// args needs at least one key, since Max over none throws. Keys are right-aligned to
			// the longest, so keys a and port print as '     a: ...'.
			int maxLength = args.Keys.Select(o => o.Length).Max();
			foreach (var pair in args)
			{
				txt.AppendFormat("  {0," + maxLength + "}: {1}", pair.Key, pair.Value);
				txt.AppendLine();
			}

			string msg = txt.ToString();
			this.Log(msg, true);
		}

		internal void InternalInfo(string msg)
		{
			if (!LogInternalInfo)
				return;

			this.Log(msg, true);
		}

		internal void InternalInfoWithoutTime(string msg)
		{
			if (!LogInternalInfo)
				return;

			this.InfoWithoutTime(msg);
		}

		internal void InternalWarn(string msg)
		{
			if (!LogInternalWarn)
				return;

			this.Log(msg, false);
		}

		internal void InternalError(string msg)
		{
			if (!LogInternalError)
				return;

			this.Error(msg);
		}

		public void InternalError(Exception ex)
		{
			if (!LogInternalError)
				return;

			this.Error(ex);
		}

		/// <summary>
		/// Joins the elements with ', ' inside brackets, so an int array of 1, 2, 3 gives [1, 2,
		/// 3].
		/// </summary>
		private static string ArrayToString(Array arr)
		{
			StringBuilder txt = new StringBuilder();
			txt.Append('[');
			for (int i = 0; i < arr.Length; i++)
			{
				txt.Append(arr.GetValue(i));
				if (i < arr.Length - 1)
					txt.Append(", ");
			}
			txt.Append(']');
			return txt.ToString();
		}

		internal void MethodCall(MethodBase method, params object[] args)
		{
			if (!LogFuncCalls)
				return;

			StringBuilder txt = new StringBuilder();
			txt.AppendLine("--{0}--".Fill(method.Name));
			ParameterInfo[] ps = method.GetParameters();
			// Zero parameters need a guard because Max over an empty sequence throws.
			int maxNameLen = ps.Length == 0 ? 0 : ps.Select(o => o.Name.Length).Max();
			string format = "  {{0,{0}}}: {{1}}".Fill(maxNameLen);
			// Arguments pair with parameters by position and stop at the shorter list. A parameter
			// named connId is skipped, null prints as empty, and arrays print as bracketed lists.
			for (int i = 0; i < args.Length && i < ps.Length; i++)
			{
				string name = ps[i].Name;
				if (name == "connId")
					continue;

				object arg = args[i];
				string value = "";
				if (arg != null)
				{
					if (arg.GetType().IsArray)
						value = ArrayToString(arg as Array);
					else
						value = Convert.ToString(arg);
				}
				txt.AppendFormat(format, name, value);
				txt.AppendLine();
			}

			string msg = txt.ToString();
			this.Log(msg, true);
		}
	}
}

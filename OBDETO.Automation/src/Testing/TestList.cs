/*
 * Tracks which tests still need to run and stores one result per test Id in a serialized file.
 * Create loads that file and rewrites it. Callers then Add tests, and Prepare drops results for
 * unknown Ids. Run walks the tests in insertion order, skips those NeedStart rejects, and saves
 * the whole result set at each start and completion. Failed attaches an exception to the running
 * or next pending test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;

namespace OBDETO.Automation.Testing
{
	public class TestList
	{
		private readonly string _path;
		private readonly bool _skipFailed;
		private readonly bool _skipSuccess;
		private readonly List<TestBase> _tests;
		private readonly Dictionary<string, TestResult> _results;

		/// <summary>
		/// TestInProgress sets this and TestComplete clears it; Failed uses it to find the running
		/// test.
		/// </summary>
		private string _runningTestId;

		private TestList(string path, bool skipFailed, bool skipSuccess)
		{
			_path = path;
			_tests = new List<TestBase>();
			_skipFailed = skipFailed;
			_skipSuccess = skipSuccess;
			_results = new Dictionary<string, TestResult>();
			_runningTestId = null;
		}

		public static TestList Create(string path, bool skipFailed = true, bool skipSuccess = true)
		{
			if (path == null) throw new ArgumentNullException("path");
			TestList res = new TestList(path, skipFailed, skipSuccess);
			res.Load();
			return res;
		}

		public IEnumerable<TestBase> Tests { get { return _tests; } }
		public string Path { get { return _path; } }

		public bool NeedRun { get { return _tests.Any(o => NeedStart(o.Id)); } }

		/// <summary>
		/// A missing file yields no results. Entries with empty Ids are dropped, and a duplicate Id
		/// throws. The save writes the cleaned set back, creating the file if it is absent.
		/// </summary>
		private void Load()
		{
			_results.Clear();
			var arr = new TestResult[0];
			if (System.IO.File.Exists(_path))
				arr = Helper.DeserializeFromFile<TestResult[]>(_path);
			foreach (var res in arr)
			{
				if (res.Id.IsEmpty())
					continue;

				if (_results.ContainsKey(res.Id))
					throw new Exception("Non unique test result '{0}'".Fill(res.Id));

				_results.Add(res.Id, res);
			}

			Save();
		}

		private void Save()
		{
			// Sorting by Id keeps the file order independent of dictionary order.
			TestResult[] arr = _results.Values.OrderBy(o => o.Id).ToArray();
			Helper.Serialize(arr, _path);
		}

		public void Add(TestBase test)
		{
			if (test == null) throw new ArgumentNullException("test");
			if (_tests.Any(o => o.Id == test.Id)) throw new ArgumentException("Test with Id={0} already exists".Fill(test.Id));
			_tests.Add(test);
		}

		public void Prepare()
		{
			// Keys are collected first because removing from a dictionary while enumerating it
			// throws. The removal reaches the file only at the next save.
			var keys = new List<string>();
			foreach (var pair in _results)
				if (!_tests.Any(o => o.Id == pair.Key))
					keys.Add(pair.Key);

			foreach (var key in keys)
				_results.Remove(key);
		}

		private TestResult GetResult(string testId)
		{
			TestResult t = null;
			if (_results.TryGetValue(testId, out t))
				return t;

			return null;
		}

		/// <summary>
		/// No stored result means the test runs. Failed is checked before Success. With the default
		/// flags both are skipped, and a result that is neither runs again.
		/// </summary>
		public bool NeedStart(string testId)
		{
			TestResult res = this.GetResult(testId);
			if (res != null)
			{
				if (res.Failed) return !_skipFailed;
				if (res.Success) return !_skipSuccess;
			}
			return true;
		}

		public void TestInProgress(TestResult res)
		{
			_runningTestId = res.Id;
			res.SetInProgress();
			SaveResult(res);
		}

		public void TestComplete(TestResult res)
		{
			_runningTestId = null;
			res.SetComplete();
			SaveResult(res);
		}

		private void SaveResult(TestResult res)
		{
			_results[res.Id] = res;
			Save();
		}

		public void Failed(Exception ex)
		{
			TestResult res = null;
			if (_runningTestId.IsNotEmpty())
			{
				res = GetResult(_runningTestId);
			}
			else
			{
				// When no test is running, the error goes to a fresh result for the first test
				// that still needs a start.
				var t = _tests.FirstOrDefault(o => NeedStart(o.Id));
				if (t != null)
					res = new TestResult(t.Id);
			}
			if (res != null)
			{
				res.AddError(ex);
				TestComplete(res);
			}
		}

		public void AssignRecloserProps(TestResult res, Connection conn)
		{
			res.Firmware = conn.Recloser.Firmware == null ? null : conn.Recloser.Firmware.ToString();
			res.Functionality = conn.RealFunctionality;
			res.Model = conn.RealModel;
			res.Subfunctionality = conn.Recloser.Subfunctionality;
		}

		internal delegate void RunTestDelegate(Connection conn, TestBase test, TestResult result);
		internal void Run(Connection conn, RunTestDelegate func)
		{
			foreach (var test in Tests)
			{
				if (!NeedStart(test.Id))
					continue;

				TestResult res = new TestResult(test.Id);

				try
				{
					// Device properties are read before the test and again in finally, so the
					// saved result holds the values at completion.
					AssignRecloserProps(res, conn);
					TestInProgress(res);
					func(conn, test, res);
				}
				catch (Exception ex)
				{
					// An exception is recorded and logged, then the loop moves on; finally always
					// completes and saves the result.
					res.AddError(ex);
					conn.Logger.InternalError(ex);
				}
				finally
				{
					AssignRecloserProps(res, conn);
					TestComplete(res);
				}
			}
		}
	}
}

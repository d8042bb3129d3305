using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.Automation.Testing
{
	/// <summary>
	/// Result of one test of a TestList, stored as XML in the list's file. The status goes
	/// Unknown -> InProgress -> Success or Failed; a result with at least one error is Failed.
	/// </summary>
	[Serializable]
	public class TestResult
	{
		/// <summary>For XML deserialization.</summary>
		public TestResult()
		{
			Errors = new List<string>();
			Status = TestStatus.Unknown;
		}

		public TestResult(string id) : this()
		{
			Id = id;
		}

		/// <summary>Id of the test this result belongs to.</summary>
		public string Id { get; set; }

		public TestStatus Status { get; set; }

		/// <summary>Recloser properties at the time of the test.</summary>
		public string Firmware { get; set; }
		public eCMFunctionality Functionality { get; set; }
		public string Model { get; set; }
		public string Subfunctionality { get; set; }

		/// <summary>Messages of the exceptions that failed the test.</summary>
		public List<string> Errors { get; set; }

		[XmlIgnore]
		public bool Failed { get { return Status == TestStatus.Failed; } }

		[XmlIgnore]
		public bool Success { get { return Status == TestStatus.Success; } }

		public void AddError(Exception ex)
		{
			if (ex == null) throw new ArgumentNullException("ex");
			Errors.Add(Helper.Fill("{0}: {1}", ex.GetType().Name, ex.Message));
		}

		public void SetInProgress()
		{
			Status = TestStatus.InProgress;
		}

		/// <summary>Ends the test: Failed when an error was added, Success otherwise.</summary>
		public void SetComplete()
		{
			Status = Errors.Count > 0 ? TestStatus.Failed : TestStatus.Success;
		}
	}
}

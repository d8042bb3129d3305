/*
 * Records the progress of one step as an XML entry and reads those entries back. The internal
 * constructor copies index, type, state and attempt from a Step, stamps the current time, and
 * stores the message and the error text. The ShouldSerialize methods leave out an empty message,
 * an error outside the Error state, and zero percentages. LoadLog rebuilds the entries from a file
 * in which the records are simply concatenated. ToString gives a one-line summary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;

namespace Psi
{
	#region Step progress

	#region enum eStepType

	[Serializable]
	public enum eStepType
	{
		UploadFirmware,
		CreateDefaultSettings,
		UploadAllSettings,
		UploadOSMCoeffs,
		Retom21_Ia,
		Retom21_Ib,
		Retom21_Ic,
		ProtTest,
		Retom6000_Ua,
		Retom6000_Ub,
		Retom6000_Uc,
		Retom6000_UaM,
		Retom6000_UbM,
		Retom6000_UcM,
		Cleanup
	}

	#endregion

	[Serializable, XmlRoot(ROOT_TAG)]
	public class StepProgress
	{
		#region tags

		private const string ROOT_TAG = "PsiStepProgress";
		/// <summary>
		/// Closing root tag used by LoadLog to cut the file into records; Split removes it, so it
		/// is appended again before each piece is deserialized.
		/// </summary>
		private static string END_TAG = String.Format("</{0}>", ROOT_TAG);

		#endregion

		#region properties

		[XmlAttribute("Time")]
		public DateTime Time { get; set; }

		[XmlAttribute("StepId")]
		public int StepId { get; set; }

		[XmlAttribute("StepType")]
		public eStepType StepType { get; set; }

		[XmlAttribute("State")]
		public eCMTaskState State { get; set; }

		[XmlAttribute("Percent")]
		[DefaultValue(0)]
		public int Percent { get; set; }

		[XmlAttribute("TotalPercent")]
		[DefaultValue(0)]
		public int TotalPercent { get; set; }

		[XmlAttribute("Attempt")]
		[DefaultValue(1)]
		public int Attempt { get; set; }

		[XmlAttribute("Final")]
		[DefaultValue(false)]
		public bool Final { get; set; }

		[XmlElement("Message")]
		public string Message { get; set; }

		[XmlElement("Error")]
		public string Error { get; set; }

		[XmlElement("StartArgs")]
		public PsiStartArgs StartArgs { get; set; }

		#endregion

		#region ShouldSerialize... methods

		public bool ShouldSerializeMessage()
		{
			return Helper.IsNotEmpty(Message);
		}

		public bool ShouldSerializeError()
		{
			// Error text is written only in the Error state, so an Error value held in any other
			// state is dropped from the XML.
			return State == eCMTaskState.Error && Helper.IsNotEmpty(Error);
		}

		public bool ShouldSerializePercent()
		{
			return Percent > 0;
		}

		public bool ShouldSerializeTotalPercent()
		{
			return TotalPercent > 0;
		}

		#endregion

		public StepProgress() { }

		/// <summary>
		/// Percent and TotalPercent stay zero and StartArgs stays unset here; an exception is kept
		/// only as its ToString text.
		/// </summary>
		internal StepProgress(Step step, string message, Exception error, bool isFinal)
		{
			Time = DateTime.Now;
			StepId = step.Index;
			StepType = step.Type;
			State = step.State;
			Attempt = step.Attempt;
			Message = message;
			if (error != null) Error = error.ToString();
			Final = isFinal;
		}

		public static StepProgress[] LoadLog(string path)
		{
			string data = File.ReadAllText(path, Encoding.UTF8);
			List<StepProgress> result = new List<StepProgress>();
			// Example: "A</PsiStepProgress>\nB</PsiStepProgress>\n" splits into "A", "\nB" and
			// "\n"; the trailing piece trims to empty and is skipped below.
			string[] lines = data.Split(new string[] { END_TAG }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string line0 in lines)
			{
				string line = line0.Trim();
				if (Helper.IsEmpty(line)) continue;
				line += END_TAG;
				StepProgress item = Helper.DeserializeFromString<StepProgress>(line);
				result.Add(item);
			}
			return result.ToArray();
		}

		public override string ToString()
		{
			string result = Helper.Fill("{0} {1} {2}", Time, StepType, State);
			// Percent appears only while the step is InProgress, and Attempt only from the second
			// attempt on.
			if (State == eCMTaskState.InProgress && Percent > 0)
				result += Helper.Fill(", {0}%", Percent);
			if (Attempt > 1)
				result += Helper.Fill(", Attempt={0}", Attempt);
			if (Helper.IsNotEmpty(Message))
				result += Helper.Fill(", Message='{0}'", Message);
			if (Helper.IsNotEmpty(Error))
				result += Helper.Fill(", Error='{0}'", Error);
			return result;
		}
	}

	#endregion
}

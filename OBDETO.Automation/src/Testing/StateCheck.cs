using System;

namespace OBDETO.Automation.Testing
{
	/// <summary>
	/// An expected system state value during a sensor simulation: the state at Path must equal
	/// Value at least once while the time since the simulation began lies between ElapsedMin and
	/// ElapsedMax. Once met, the check stays successful.
	/// </summary>
	public class StateCheck
	{
		/// <param name="path">Path of the state value, e.g. "SysState.Sim.Active".</param>
		/// <param name="value">Expected value as a .NET primitive (no enum classes).</param>
		/// <param name="elapsedMinSec">Start of the window, seconds from the simulation start.</param>
		/// <param name="elapsedMaxSec">End of the window in seconds; null for no end.</param>
		public StateCheck(string path, object value, double elapsedMinSec = 0, double? elapsedMaxSec = null)
		{
			if (path == null) throw new ArgumentNullException("path");
			if (value == null) throw new ArgumentNullException("value");
			Path = path;
			Value = value;
			ElapsedMin = TimeSpan.FromSeconds(elapsedMinSec);
			ElapsedMax = elapsedMaxSec.HasValue ? TimeSpan.FromSeconds(elapsedMaxSec.Value) : TimeSpan.MaxValue;
		}

		public string Path { get; private set; }
		public object Value { get; private set; }
		public TimeSpan ElapsedMin { get; private set; }
		public TimeSpan ElapsedMax { get; private set; }

		/// <summary>The state equalled Value inside the window.</summary>
		public bool Success { get; private set; }

		/// <summary>The last state value checked.</summary>
		public object LastValue { get; private set; }

		/// <summary>Checks one state value read inside the window; returns Success.</summary>
		public bool Check(object stateVal)
		{
			LastValue = stateVal;
			if (stateVal != null && DB.Recloser.CMValueEquals(stateVal, Value))
				Success = true;
			return Success;
		}
	}
}

/*
 * Defines test run states, with Unknown as zero, the default for unset fields.
 */
using System;

namespace OBDETO.Automation.Testing
{
	[Serializable]
	public enum TestStatus
	{
		Unknown = 0,

		InProgress = 1,

		Success = 2,

		Failed = 3
	}
}

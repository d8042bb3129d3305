using CYDENOR.Common;
using OBDETO.CM15.Adapter.Conn;
using OBDETO.Data;
using OBDETO.RC5.Enums;

namespace OBDETO.AllDevices.CM15.Task
{
	/// <summary>
	/// Задача выполнения комманды последовательного чтения данных
	/// </summary>
	public sealed class CM15ReadDataTask: CM15Task
	{
		#region Construction
		public CM15ReadDataTask(string recloser_vId, string deviceId, eCMConnectionTypes connType, eWellknownObjects wko, string cmdAlias, string ds)
			: base(eCMTaskTypes.ReadData, recloser_vId, deviceId, connType, cmdAlias, wko)
		{
            DS = ds;
		}
		#endregion
		#region CM15Task Implementation

		/// <summary>
		/// The key adds the object and data set to the base key, so reads of different data on the
		/// same device stay separate tasks.
		/// </summary>
		protected override string CreateUniqueKey()
		{
			return "{0}.{1}.{2}".Fill(base.CreateUniqueKey(), Wko, DS);
		}

		/// <summary>
		/// The controller's data read is its system status read.
		/// </summary>
		public override CM15Request Send(System.ComponentModel.BackgroundWorker worker, CM15Connector connector)
		{
			return connector.SendReadSysStatusTask(DeviceId);
		}

		#endregion
	}
}

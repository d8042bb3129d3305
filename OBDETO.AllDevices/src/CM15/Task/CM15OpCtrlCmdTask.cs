/*
 * Wraps an operational control command for a CM15 recloser device as a queued task. The
 * constructor stores DS, DP and up to two parameters. The unique key extends the base key with
 * those values. Send hands them to the connector.
 */
using System.ComponentModel;
using CYDENOR.Common;
using OBDETO.CM15.Adapter.Conn;
using OBDETO.Data;

namespace OBDETO.AllDevices.CM15.Task
{
    public sealed class CM15OpCtrlCmdTask : CM15Task
    {
        public CM15OpCtrlCmdTask(string recloser_vId, string deviceId, eCMConnectionTypes connType, string cmdAlias, string ds, string dp,
                                    object param1,
                                    object param2 = null)
                    : base(eCMTaskTypes.OpControlCmd, recloser_vId, deviceId, connType, cmdAlias)
        {
            this.DS = ds;
            this.DP = dp;
            base.Param1 = param1;
            base.Param2 = param2;
        }

        protected override string CreateUniqueKey()
        {
            // Appends DS, DP and both parameters to the base key, so the same command with
            // different arguments gets a distinct key, e.g. "<base>.3.7('1','')".
            return Helper.Fill("{0}.{1}.{2}('{3}','{4}')", base.CreateUniqueKey(), base.DS, base.DP, base.Param1, base.Param2);
        }
        
        public override CM15Request Send(BackgroundWorker worker, CM15Connector connector)
        {
            // DS and DP must parse as integers, or int.Parse throws. Param1 is sent when it is not
            // null; otherwise Param2 is sent.
            return connector.SendOpCtrlTask(this.DeviceId, int.Parse(base.DS), int.Parse(base.DP), base.Param1 ?? base.Param2);
        }
    }}

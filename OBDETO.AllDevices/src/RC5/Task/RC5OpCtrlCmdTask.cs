using System.ComponentModel;
using CYDENOR.Common;
using OBDETO.AllDevices.RC5WcfSvc;
using OBDETO.Data;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using OBDETO.RC5.Wcf;
using OBDETO.AllDevices.Base;

namespace OBDETO.AllDevices.RC5.Task
{
    /// <summary>
    /// Комманды управления Recloser.Commands.ОUT[1,2...] это DS:DP  ct_0(0):cmd_46(2),47(1) и DS:DP  ct_0(0):oct_1(26)
    /// "ДУ на вкл/откл ФИП/Пер 1/2
    /// "ДУ Сброс реле 1 УВ/Сброс реле 2 УВ"
    /// необходимо реализовать два варианта команд с различной конфигурацией пакета:
    /// - устройства с версией ПО v.3.1.1 и выше - [db: 0 (0:00) / ds : 0 (0:00)/dp: 2 (0: 02)]
    /// - устройства иных версий - [db: 0 (0:00) / ds: 46 (0:2E)/dp: 1 (0:01)]
    /// </summary>
    public sealed class RC5OpCtrlCmdTask : RC5Task
    {
        /// <summary>
        /// ds and dp are decimal strings parsed in Send; param1 and param2 are ints or, for
        /// password commands, the old and new password strings.
        /// </summary>
        public RC5OpCtrlCmdTask(string recloser_vId, uint deviceId, eCMConnectionTypes connType, string cmdAlias, string ds, string dp, object param1, object param2 = null)
            : base(eCMTaskTypes.OpCtrl, recloser_vId, deviceId, connType, cmdAlias, null)
        {
            this.DS = ds;
            this.DP = dp;
            this.Param1 = param1;
            this.Param2 = param2;
        }

        protected override string CreateUniqueKey()
        {
            // DS is left out of the key, so two commands that differ only in DS produce the same
            // key.
            return "{0}.{1}('{2}','{3}')".Fill(base.CreateUniqueKey(), DP, Param1, Param2);
        }

        public override string Send(BackgroundWorker worker, RC5DataServiceClient wcfClient)
        {
            // DS is parsed as an int and read as a last-firmware command code; a non-numeric DS
            // throws here.
            var ds = int.Parse(DS);
            var cmd_type = (COpCtrl_cmdTypes_LastVer)ds;
            switch (cmd_type)
            {
                // Reset - param
                case COpCtrl_cmdTypes_LastVer.OnTheSpotReportReset:
                    // true(1), false(*)
                    int param = (int)Param1 == 0 ? 1 : 0;
                    return wcfClient.OpCommandAsync(this.DeviceId, this.ConnType, ds, param, 0);
            }

            if (RC5Helper.IsPassword(cmd_type))
            {
                string oldPassword = Param1 as string;
                string newPassword = Param2 as string;
                return wcfClient.SetPasswordAsync(this.DeviceId, this.ConnType, ds, oldPassword, newPassword);
            }
            else
            {
                // 0022464: Ошибка при очистке сообщений записей осциллограмм в ARMRC5 - опечатка, исправлено.
                int dp = 0;
                var dpi = this.DP == null ? (int?)null : int.Parse(DP);
                // When both DP and Param1 are given, Param1 goes in the param slot and Param2 is
                // ignored; otherwise whichever one is present becomes dp and Param2, or 0, becomes
                // the param.
                if (dpi.HasValue && Param1 != null)
                {
                    return wcfClient.OpCommandAsync(this.DeviceId, this.ConnType, ds, dpi.Value, (int)Param1);
                }
                else if (dpi.HasValue && Param1 == null)
                {
                    dp = dpi.Value;
                }
                else if (dpi == null && Param1 != null)
                {
                    dp = (int)Param1;
                }
                else if (dpi == null && Param1 == null) { dp = 0; }
                int param2 = Param2 != null ? (int)Param2 : 0;
                return wcfClient.OpCommandAsync(this.DeviceId, this.ConnType, ds, dp, param2);
            }
        }
    }
}

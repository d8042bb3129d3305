using System;
using CYDENOR.Common;

namespace OBDETO.Data
{
    /// <summary>
    /// Причина ошибки подключения - версия объекта состояния контроллера не поддерживается
    /// </summary>
    [Serializable]
    public class ConnErrUnsupportedSysState : ConnErrBase, ISelfSerializable
    {
        /// <summary>
        /// Для XML; -1 - значение неизвестно и не показывается
        /// </summary>
        public ConnErrUnsupportedSysState()
        {
            ObjVer = -1;
            Size = -1;
        }

        /// <param name="objVer">Версия объекта состояния из ответа контроллера</param>
        /// <param name="size">Размер ответа, байт</param>
        public ConnErrUnsupportedSysState(int objVer, int size)
        {
            ObjVer = objVer;
            Size = size;
        }

        public int ObjVer { get; set; }
        public int Size { get; set; }

        public string ToXml()
        {
            return Helper.SerializeToString(this, true, false, true);
        }
    }
}

/*
 * Wraps the outcome of a read command and exposes its payload in one of two shapes: a single byte
 * array tagged with one DS/DP pair, or a composite CM15Request whose sub-requests each carry their
 * own DS/DP and data. GetData and GetDataDict inspect the stored object to decide which shape
 * applies. Wko and SpecialType are derived only from the command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBDETO.CM15.Adapter.Protocol;
using OBDETO.CM15.Structs;
using CYDENOR.Common;

namespace OBDETO.CM15.Adapter.Conn.Result
{
    /// <summary>
    /// Результат задания на чтение
    /// </summary>
    public class CM15ResultOfReadData : CM15ResultOfTask
    {
        internal CM15ResultOfReadData(eCmd cmd, Connection conn, int requestId, eCM15status status, object data, DSDP? dsdp)
            : base(cmd, conn, requestId, status, data, dsdp)
        {
        }

        // Получить данные
        public byte[] Data
        {
            // Yields null when the stored object is not a byte array, for example when it is a
            // composite CM15Request.
            get { return base.Data as byte[]; }
        }

        // Получить Wko, если поле DSDP не задано
        public eWellknownObjects? Wko
        {
            get
            {
                // Unknown from the command mapping is reported as null rather than as a value.
                var wko = ConnHelper.GetWko(this.Command);
                if (wko != eWellknownObjects.Unknown)
                    return wko;
                else
                    return null;
            }
        }

        public eCM15RequestSpecialType SpecialType
        {
            get
            {
                switch (this.Command)
                {
                    case eCmd.ReadObjVers:
                        return eCM15RequestSpecialType.ReadObjVers;
                    case eCmd.ReadMeterPswd:
                        return eCM15RequestSpecialType.ReadMeterPswd;
                    case eCmd.ReadSubFunc:
                        return eCM15RequestSpecialType.ReadSubFunc;
                    case eCmd.ReadHwVerInfos:
                        return eCM15RequestSpecialType.ReadHwVerInfos;
                    // The notify command is reported as a section-structure read; any command not
                    // listed maps to Unknown.
                    case eCmd.NotifySectionStructure:
                        return eCM15RequestSpecialType.ReadSectionStructure;
                    case eCmd.Connect:
                        return eCM15RequestSpecialType.Connect;
                    default:
                        return eCM15RequestSpecialType.Unknown;
                }

            }
        }

        public byte[] GetData(int ds, int dp)
        {
            var rq = this.GetInternalData() as CM15Request;
            // Проверим, не составной ли запрос
            if (rq != null && rq.IsComposite)
            {                
                var request = rq.SubRequests.FirstOrDefault(o=>o.DS == ds && o.DP==dp);
                if (request != null)
                    return request.Data;
            }
            else
            {
                if (this.DSDP.HasValue && this.DSDP.Value.DS == ds && this.DSDP.Value.DP == dp && this.Data != null)
                    return this.Data;
            }
            return null;
        }

        internal byte[] GetData(DSDP dsdp)
        {
            return this.GetData((int)dsdp.DS, (int)dsdp.DP);
        }

        public Dictionary<UInt32, byte[]> GetDataDict()
        {
            var rq = this.GetInternalData() as CM15Request;
            // Проверим, не составной ли запрос
            if (rq != null && rq.IsComposite)
            {
                var result = new Dictionary<UInt32, byte[]>();
                foreach (var request in rq.SubRequests)
                {
                    if (request.Data != null)
                        result.Add(request.DSDP.AsUint, request.Data);
                }

                return result;
            }
            // Non-composite results return null, not an empty dictionary.
            return null;
        }

        public override string ToString()
        {
            var sb = new StringBuilder(base.ToString());
            if (this.Wko.HasValue)
                sb.AppendLine("Wko=" + this.Wko);
            return sb.ToString();
        }
    }
}

using System.Collections.Generic;
using OBDETO.Data.UDDG;

namespace OBDETO.CM18.Settings.UDDG
{
    internal sealed partial class CM18UddgDataConverter : UDDGConverterBase
    {
        /// <summary>
        /// Fixed scheme number used by this converter; it is not referenced in the two methods
        /// here.
        /// </summary>
        public static int UDDG_SCHEMA_NUM
        {
            get { return 64; }
        }
        private CM18UddgDataConverter()
        {

        }

        public CM18UddgSettings Result { get; private set; }


        /// <summary>Загрузка параметров для UDDG из Syrafen DB</summary>
        public static CM18UddgSettings FromSyrafenDb(Dictionary<int, byte[]> schemaId_x_syrafenSchemeBytes)
        {
            var c = new CM18UddgDataConverter();
            // Settings from the Syrafen DB are always created with object version 1, unlike
            // ToSettings which takes it from the caller.
            c.Result = new CM18UddgSettings(1);

            UDDGSchema s;
            foreach (var pair in schemaId_x_syrafenSchemeBytes)
            {
                s = SyrafenDBToSoftScheme(pair.Value);
                // Schemes that fail to convert come back null and are skipped without error.
                if (s != null)
                {
                    s.Id = (byte)(pair.Key - 1);
                    c.AddSchema(s);
                }
            }

            return c.Result;
        }



        /// <summary>Конвертация данных UDDG в настройки UDDG</summary>
        public static CM18UddgSettings ToSettings(UDDGData data, int objVer)
        {
            var c = new CM18UddgDataConverter();
            c.Result = new CM18UddgSettings(objVer);

            // Null entries in data.Schemes are skipped.
            foreach (var scheme in data.Schemes)
                if (scheme != null)
                    c.AddSchema(scheme);

            return c.Result;
        }



    }
}

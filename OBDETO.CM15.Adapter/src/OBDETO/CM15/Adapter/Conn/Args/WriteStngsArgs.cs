using System.Collections.Generic;
using OBDETO.CM15.Structs;

namespace OBDETO.CM15.Adapter.Conn.Args
{
    // IMPORTANT: This class must not become public class.
    // IMPORTANT: This class can't be used outside adapter library.
    internal class WriteStngsArgs : RequestArgs
    {
        private Dictionary<eCM15Stngs, byte[]> _data;

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteStngsArgs" /> class.
        /// </summary>
        /// <param name="cmd">The command.</param>
        /// <param name="connectionId">The connection identifier.</param>
        /// <param name="data">The data wich should he written.</param>
        public WriteStngsArgs(eCmd cmd, uint connectionId, Dictionary<eCM15Stngs, byte[]> data)
            : base(cmd, connectionId)
        {
            // Never null, so GetData and ToString work even when no data was passed.
            _data = new Dictionary<eCM15Stngs, byte[]>();

            // Let's copy source dictionary to _data
            if (data != null)
            {
                foreach (KeyValuePair<eCM15Stngs, byte[]> kvp in data)
                {
                    // Only the dictionary is copied. The byte arrays are shared with the caller,
                    // so changing them later changes what gets written. Keys come from a
                    // dictionary, so Add cannot hit a duplicate.
                    _data.Add(kvp.Key, kvp.Value);
                }
            }
        }

        /// <summary>
        /// Gets the data for requested data set.
        /// </summary>
        /// <param name="ds">The ds.</param>
        /// <returns>Bytes or null.</returns>
        public byte[] GetData(eCM15Stngs ds)
        {
            byte[] bytes = null;
            // A missing key leaves bytes null rather than throwing.
            _data.TryGetValue(ds, out bytes);
            return bytes;
        }


        /// <summary>
        /// Sets the data for selected data set.
        /// </summary>
        /// <param name="ds">The data set.</param>
        /// <param name="bytes">Bytes.</param>
        public void SetData(eCM15Stngs ds, byte[] bytes)
        {
            // Replaces any existing entry for the key. A null array is stored as given and shown
            // as "null" by ToString.
            _data[ds] = bytes;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            string str = string.Format("Write settings: {0}, connId={1}, ", Command,ConnectionId);
            foreach (KeyValuePair<eCM15Stngs, byte[]> kvp in _data)
            {
                str += string.Format("; {0}={1} bytes", kvp.Key, (kvp.Value == null ? "null" : kvp.Value.Length.ToString()));
            }
            return str;
        }
    }
}

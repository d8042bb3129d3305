/*
 * Declares an empty serializable error base and one subtype that carries an integer Size and can
 * render itself as XML through Helper.SerializeToString.
 */
using System;
using CYDENOR.Common;

namespace OBDETO.Data
{

    [Serializable]
    public class ConnErrBase { }

    [Serializable]
    public class ConnErrUnsupportedIdent : ConnErrBase, ISelfSerializable
    {
        public ConnErrUnsupportedIdent() { }

        public ConnErrUnsupportedIdent(int size)
        {
            this.Size = size;
        }

        public int Size { get; set; }

        public string ToXml()
        {
            return Helper.SerializeToString(this, true, false, true);
        }
    }
}

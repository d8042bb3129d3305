/*
 * Wraps an RC5ErrorResult in an exception, built either from the object or from its XML via
 * Helper.DeserializeFromString. ToString reports the wrapped error.
 */
using System;
using System.Xml.Serialization;
using System.ServiceModel;
using CYDENOR.Common;
using OBDETO.RC5.Enums.CNotifySrv;

namespace OBDETO.RC5.Wcf.Common
{
    public class RC5ErrorResultException : System.Exception
    {
        public RC5ErrorResultException(string xml)
        {
            ErrRes = Helper.DeserializeFromString<RC5ErrorResult>(xml);
        }

        public RC5ErrorResultException(RC5ErrorResult err)
        {
            ErrRes = err;
        }

        public RC5ErrorResult ErrRes { get; private set; }

        public override string ToString()
        {
            // ErrRes is null when the constructor got a null result, and then the default
            // exception text is used.
            if (ErrRes == null) { return base.ToString(); }
            else { return ErrRes.ToString(); }
        }
    }
}

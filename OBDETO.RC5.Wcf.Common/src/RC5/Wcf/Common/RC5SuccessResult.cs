using System;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;

namespace OBDETO.RC5.Wcf.Common
{
    /// <summary>
    /// Success reply serialized with root "Success": a request was accepted. RID is the request id
    /// that the later request state notifications carry (paramClientReqID).
    /// </summary>
    [Serializable]
    [XmlRoot(RC5SuccessResult.ROOT_TAG)]
    public class RC5SuccessResult : RC5ResponceHeader, ISelfSerializable
    {
        public const string ROOT_TAG = "Success";

        public RC5SuccessResult()
        { }

        public RC5SuccessResult(int rid)
        {
            this.RID = rid;
        }

        [XmlAttribute("RID")]
        public int RID { get; set; }

        public override string ToString()
        {
            return Helper.Fill("Success: RID {0}", this.RID);
        }

        public string ToXml()
        {
            string ret = Helper.SerializeToString(this, true, false, true);
            return ret;
        }
    }
}

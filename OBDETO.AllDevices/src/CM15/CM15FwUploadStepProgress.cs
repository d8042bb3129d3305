/*
 * Records one progress snapshot of a CM15 firmware upload, built from a request-state result, and
 * renders it as XML attributes or a short text line. The step is stored as an int so it can be
 * written as an attribute, and an enum view is layered over it. The task state is derived only
 * from whether an error text is set.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using OBDETO.CM15.Adapter.Conn;
using OBDETO.CM15.Adapter.Conn.Result;
using OBDETO.Data;
using CYDENOR.Common;

namespace OBDETO.AllDevices.CM15
{
    [Serializable]
    public class CM15FwUploadStepProgress : ISelfSerializable
    {
        public CM15FwUploadStepProgress()
        {
        }

        public CM15FwUploadStepProgress(CM15ResultOfRequestState reqState)
        {
            Time = reqState.Time;
            // A missing sub-request percent becomes -1, which ShouldSerializePercent keeps out of
            // the XML, as it does 0.
            Percent = reqState.SubReqPercent ?? -1;
            // Unless both DS and DP are present, iStep keeps its default of 0.
            if(reqState.SubReqDS != null && reqState.SubReqDP != null)
            {
                Step = CM15Connector.GetUploadFwStep(reqState.SubReqDS.Value, reqState.SubReqDP.Value);
            }
        }

        [XmlAttribute("Time")]
        public DateTime Time { get; set; }
        [XmlAttribute("Step")]
        public int iStep { get; set; }
        [XmlIgnore]
        public eCM15FwUploadStep Step
        {
            get { return (eCM15FwUploadStep)iStep; }
            set { iStep = (int)value; }
        }
        [XmlIgnore]
        public eCMTaskState State
        {
            get
            {
                // Any non-null error text, even an empty one, marks the step as failed.
                if (Error != null) return eCMTaskState.Error;
                
                return eCMTaskState.Success;
            }
        }
        [XmlAttribute("Percent")]
        public int Percent { get; set; }
        public bool ShouldSerializePercent()
        {
            return Percent > 0;
        }
        [XmlAttribute("Error")]
        public string Error { get; set; }

        public string ToXml()
        {
            return Helper.SerializeToString(this, addDefaultNamespaces: true,
                omitEmptyNamespace: true, omitEncodingXmlAttribute: true);
        }

        public override string ToString()
        {
            string result = Helper.Fill("Step={0}, Percent={1}", Step, Percent);
            if(Error != null)
            {
                result += Helper.Fill(", Error={0}", Error);
            }

            return result;
        }
    }
}

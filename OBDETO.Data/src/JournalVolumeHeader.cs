/*
 * Defines the XML header of a journal volume, plus a light parser for log record lines that keeps
 * only the id, the time and, for one device series, an extra number. A new header stamps its
 * format version and local creation time. ToStorage and FromStorage round-trip the header as one
 * string through Helper, with every property stored as an XML attribute.
 */
using System;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.Data
{
    [Serializable]
    public class JournalVolumeHeader
    {
        /// <summary>
        /// The constructor writes this into HeaderVer, so new headers carry 2, while deserialized
        /// ones keep whatever value the stored text had.
        /// </summary>
        const int VER = 2;

        public const int MAX_LEN = 300;

        public JournalVolumeHeader()
        {
            this.HeaderVer = VER;
            // Local time, not UTC.
            this.CreationDate = DateTime.Now;
        }

        [XmlAttribute("HeaderVer")]
        public int HeaderVer { get; set; }
        [XmlAttribute("RecordCount")]
        public int RecordCount { get; set; }
        [XmlAttribute("FirstRecDate")]
        public DateTime FirstRecDate { get; set; }
        [XmlAttribute("LastRecDate")]
        public DateTime LastRecDate { get; set; }
        [XmlAttribute("CreationDate")]
        public DateTime CreationDate { get; set; }
        [XmlAttribute("ClientVer")]
        public string ClientVer { get; set; }

        public string GetPadding()
        {
            return "".PadRight(MAX_LEN, ' ');
        }

        public string ToStorage()
        {
            return Helper.SerializeToString(this, true, true, true);
        }

        public static JournalVolumeHeader FromStorage(string str)
        {
            return Helper.DeserializeFromString<JournalVolumeHeader>(str);
        }
    }

    public class LogRecAtom
    {
        public readonly UInt32 Id;
        public readonly UInt32 Gn;
        public readonly DateTime Time;

        private LogRecAtom(UInt32 id, DateTime time, UInt32 gn)
        {
            this.Id = id;
            this.Gn = gn;
            this.Time = time;
        }

        /// <summary>
        /// Fields are tab separated: the id first, then for ObdeTo the Gn number and the time, and
        /// for other series just the time; e.g. 17, tab, 4, tab, time under ObdeTo gives Id 17 and
        /// Gn 4. Null, empty or single-field input returns null, and a non-numeric id throws from
        /// UInt32.Parse.
        /// </summary>
        public static LogRecAtom Parse(string str, eDevSeries devSeries)
        {
            if (!string.IsNullOrEmpty(str))
            {
                string[] arr = str.Split('\t');
                if (arr.Length >= 2)
                {
                    var id = UInt32.Parse(arr[0]);
                    // Gn stays 0 for series other than ObdeTo.
                    UInt32 gn = 0;

                    DateTime time;
                        
                    if (devSeries == eDevSeries.ObdeTo)
                    {
                        gn = UInt32.Parse(arr[1]);
                        time = BaseLogRec.DateTimeFromStorage(arr[2]);
                    }
                    else
                    {
                        time = BaseLogRec.DateTimeFromStorage(arr[1]);
                    }
                    return new LogRecAtom(id, time, gn);                    
                }
            }
            return null;
        }
    }
}

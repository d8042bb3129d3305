/*
 * Loads the XML converter configuration rooted at "Converters", which holds lists of converter
 * records for each kind of well-known object. Get maps an eWellknownObjects value to its list.
 * Load first deserializes the file. It then goes through every enum value, resolves each record's
 * Path against the config file's folder when the path is relative, and builds an rccommsInfo into
 * Info for files that exist. Info is never read from XML and can be set only inside the assembly.
 * It stays null when the file is missing or loading it throws.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using OBDETO.RC5;
using OBDETO.RC5.Enums;
using OBDETO.RC5.Enums.CNotifySrv;
using OBDETO.Data;

using CYDENOR.Common;

namespace OBDETO.RC5.Wcf.Common
{
    [Serializable]
    [XmlRoot("Converters")]
    public class RC5ObjConvertersCfg
    {
        /// <summary>
        /// Each list is written as a container element with one "i" child per record, for example
        /// &lt;SysState&gt;&lt;i ObjVer="..." Path="..."/&gt;&lt;/SysState&gt;.
        /// </summary>
        [XmlArray("SysState")]
        [XmlArrayItem("i")]
        public List<ConvRec> SysState { get; set; }

        [XmlArray("EventLog")]
        [XmlArrayItem("i")]
        public List<ConvRec> EventLog { get; set; }

        [XmlArray("ChangeLog")]
        [XmlArrayItem("i")]
        public List<ConvRec> ChangeLog { get; set; }

        [XmlArray("CommsLog")]
        [XmlArrayItem("i")]
        public List<ConvRec> CommsLog { get; set; }

        [XmlArray("FaultProfile")]
        [XmlArrayItem("i")]
        public List<ConvRec> FaultProfile { get; set; }

        [XmlArray("LoadProfile")]
        [XmlArrayItem("i")]
        public List<ConvRec> LoadProfile { get; set; }

        [XmlArray("MalfunctionLog")]
        [XmlArrayItem("i")]
        public List<ConvRec> MalfunctionLog { get; set; }

        [XmlArray("SysLog")]
        [XmlArrayItem("i")]
        public List<ConvRec> SysLog { get; set; }

        [XmlArray("SysCounterLog")]
        [XmlArrayItem("i")]
        public List<ConvRec> SysCounterLog { get; set; }

        [XmlArray("OscLog")]
        [XmlArrayItem("i")]
        public List<ConvRec> OscLog { get; set; }

        [XmlArray("SystemSettings")]
        [XmlArrayItem("i")]
        public List<ConvRec> SystemSettings { get; set; }

        [XmlArray("ProtectionSettings")]
        [XmlArrayItem("i")]
        public List<ConvRec> ProtectionSettings { get; set; }

        [XmlArray("CommsSettings")]
        [XmlArrayItem("i")]
        public List<ConvRec> CommsSettings { get; set; }

        [XmlArray("UDDGSettings")]
        [XmlArrayItem("i")]
        public List<ConvRec> UDDGSettings { get; set; }

        /// <summary>
        /// Enum values without a case return null, and a list missing from the XML can also be
        /// null, so callers such as Load must check. Osc maps to the property named OscLog.
        /// </summary>
        public List<ConvRec> Get(eWellknownObjects wko)
        {
            switch (wko)
            {
                case eWellknownObjects.EventLog: return EventLog;
                case eWellknownObjects.ChangeLog: return ChangeLog;
                case eWellknownObjects.CommsLog: return CommsLog;
                case eWellknownObjects.FaultProfile: return FaultProfile;
                case eWellknownObjects.LoadProfile: return LoadProfile;
                case eWellknownObjects.MalfunctionLog: return MalfunctionLog;
                case eWellknownObjects.SysLog: return SysLog;
                case eWellknownObjects.SysCounterLog: return SysCounterLog;
                case eWellknownObjects.Osc: return OscLog;
                case eWellknownObjects.SysState: return SysState;
                case eWellknownObjects.CommsSettings: return CommsSettings;
                case eWellknownObjects.ProtectionSettings: return ProtectionSettings;
                case eWellknownObjects.SystemSettings: return SystemSettings;
                case eWellknownObjects.UDDGSettings: return UDDGSettings;
                default: return null;
            }
        }

        [Serializable]
        public class ConvRec
        {
            [XmlAttribute("ObjVer")]
            public string ObjVer { get; set; }

            [XmlAttribute("Path")]
            public string Path { get; set; }

            /// <summary>
            /// XmlIgnore keeps Info out of the file. The internal setter lets Load fill it after
            /// deserialization.
            /// </summary>
            [XmlIgnore]
            public rccommsInfo Info { get; internal set; }

            public override string ToString()
            {
                // Formats as "<ObjVer> - [<Path>]", for example "2.1 - [conv.dll]".
                return string.Format("{0} - [{1}]", ObjVer, Path);
            }
        }

        public static RC5ObjConvertersCfg Load(string path)
        {
            RC5ObjConvertersCfg ret = Helper.DeserializeFromFile<RC5ObjConvertersCfg>(path);

            foreach (eWellknownObjects wko in Enum.GetValues(typeof(eWellknownObjects)))
            {
                // Skips enum values for which Get returns null.
                List<RC5ObjConvertersCfg.ConvRec> lst = ret.Get(wko);
                if (lst != null)
                {
                    foreach (RC5ObjConvertersCfg.ConvRec rec in lst)
                    {
                        // Only the local copy is resolved; rec.Path keeps the text from the file.
                        string file = rec.Path;
                        if (!System.IO.Path.IsPathRooted(rec.Path))
                        {
                            // Relative paths are based on the config file's folder, not the
                            // working directory. For example, config "C:\cfg\conv.xml" and Path
                            // "..\bin\a.dll" combine to "C:\cfg\..\bin\a.dll", which GetFullPath
                            // turns into "C:\bin\a.dll".
                            string dir = System.IO.Path.GetDirectoryName(path);
                            file = System.IO.Path.GetFullPath(System.IO.Path.Combine(dir, rec.Path));
                        }
                        if (System.IO.File.Exists(file))
                        {
                            // Any exception while reading a converter file is swallowed and that
                            // record's Info stays null, so loading continues with the remaining
                            // records.
                            try
                            {
                                rec.Info = new rccommsInfo(file);
                            }
                            catch { }
                        }
                    }
                }
            }

            return ret;
        }
    }
}

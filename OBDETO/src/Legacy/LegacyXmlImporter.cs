/*
 * Imports a legacy feeder XML file into a FeederDatabase in one of three modes: Scan lists the
 * file's data items in a file collector, SettingsOnly builds an in-memory database plus recloser
 * settings, and Import writes selected items into a database on disk. Process streams the XML
 * once, and a chain of Read* methods walks folders, feeders, sections, documents and library
 * folders through XmlReader subtrees. Recloser elements are handed to the RC5 and CM15 readers,
 * which call back into the importer's CreateNode_*, skip and progress helpers. Plain child nodes,
 * TCC libraries and UDDG group names gathered during the walk are shared dictionaries that
 * SetAllFeedersSettings and the recloser settings steps read afterwards, so they must run after
 * the walk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Legacy.CM15;
using OBDETO.Legacy.RC5;
using OBDETO.Data.TCC;
using OBDETO.Data.UDDG;
using MellaVan.Data;

namespace OBDETO.Legacy
{
    /// <summary>
    /// Each instance is built by one of the three factory methods, is fixed to one mode, and keeps
    /// per-import state, so it serves a single Process run over one source file.
    /// </summary>
    public sealed class LegacyXmlImporter
    {
        /// <summary>
        /// Path of the source XML; Process opens it with XmlReader, and IsLegacyXmlFile can test
        /// such a path beforehand.
        /// </summary>
        internal readonly string SrcXmlPath;
        //
        private readonly eImporterModes Mode;
        internal readonly Metabase Meta;
        //
        private readonly LegacyImportCfg ImportCfg;
        /// <summary>
        /// Set only in Scan mode; AddFileToCollector and AddFileToCollectorAndSkip return early in
        /// every other mode, so it is not used when null.
        /// </summary>
        private readonly ISimpleFileCollector FileCollector;
        //
        private readonly Dictionary<FeederNode, List<Node>> Feeder_x_Nodes;
        /// <summary>
        /// Per feeder, the UDDG data read for each device series; ReadFeederUDDG keeps only the
        /// first entry it finds for a given series.
        /// </summary>
        public readonly Dictionary<FeederNode, Dictionary<eDevSeries, UDDGData>> Feeder_x_UDDG;
        /// <summary>
        /// Filled by ReadLibraryObjects from group nodes, keyed by the Guid parsed from the node
        /// key; it is the lookup GetUDDGGroupKey_x_Name returns outside Import mode.
        /// </summary>
        internal readonly Dictionary<Guid, string> Guid_x_UDDGGroupName;
        //
        private readonly Dictionary<string, TCCLibrary> Key_x_TCCLib;
        //
        private readonly Dictionary<FeederNode, Dictionary<string, int>> Feeder_x_TCCLibKey_x_Index;
        //
        #region Read Progress support
        private readonly List<string> ReadDataKeys;
        /// <summary>
        /// Read and processed keys are counted separately so that CalcProgressPercentage can weight
        /// each item twice, once when read and once when processed.
        /// </summary>
        private readonly List<string> ProcessedDataKeys;
        /// <summary>
        /// Maps a node Id to the data keys read for it, so ReportProgress_DataProcessed(node) can
        /// mark all of them processed in one call.
        /// </summary>
        private readonly Dictionary<int, List<string>> NodeId_x_ReadDataKeys;
        //
        #endregion
        //
        //
        #region Readers
        //
        private readonly LegacyXmlReaderRC5 RC5;
        //
        private readonly LegacyXmlReaderCM15 CM15;
        #endregion
        //
        //
        private LegacyXmlImporter(string path, eImporterModes mode, Metabase meta, ISimpleFileCollector collector = null, LegacyImportCfg cfg = null)
        {
            // Shared dictionaries are created in every mode, but the collector is kept only for
            // Scan and the config and progress lists only for Import; in other modes they stay
            // null, which is why the progress methods check MODE_Import.
            SrcXmlPath = path;
            Mode = mode;
            Meta = meta;
            //
            Feeder_x_Nodes = new Dictionary<FeederNode, List<Node>>();
            Key_x_TCCLib = new Dictionary<string, TCCLibrary>();
            Feeder_x_TCCLibKey_x_Index = new Dictionary<FeederNode, Dictionary<string, int>>();
            Feeder_x_UDDG = new Dictionary<FeederNode, Dictionary<eDevSeries, UDDGData>>();
            Guid_x_UDDGGroupName = new Dictionary<Guid, string>();
            //
            if (MODE_Scan)
                FileCollector = collector;
            else if (MODE_Import)
            {
                // In Scan and SettingsOnly modes ImportCfg stays null, so every use of it is
                // guarded by MODE_Import or a null check.
                ImportCfg = cfg;
                //
                ReadDataKeys = new List<string>();
                ProcessedDataKeys = new List<string>();
                NodeId_x_ReadDataKeys = new Dictionary<int, List<string>>();
            }
            //
            RC5 = new LegacyXmlReaderRC5(this);
            // Both device readers are created after every other field has been assigned and hold a
            // reference to this importer.
            CM15 = new LegacyXmlReaderCM15(this);
        }
        //
        internal static LegacyXmlImporter Scanner(string path, ISimpleFileCollector collector, Metabase meta)
        {
            // Scan mode: no import config and no target database on disk; found items go to the
            // collector.
            return new LegacyXmlImporter(path, eImporterModes.Scan, meta, collector, null);
        }
        //
        public static LegacyXmlImporter SettingsOnlyImporter(string path, Metabase meta)
        {
            // SettingsOnly mode: Process works on an empty in-memory database and fills
            // Recloser_x_Settings.
            return new LegacyXmlImporter(path, eImporterModes.SettingsOnly, meta, null, null);
        }
        //
        public static LegacyXmlImporter FullImporter(LegacyImportCfg cfg, Metabase meta)
        {
            // Import mode takes the source path from the config, which also supplies the temp
            // database folder, node keys and data keys used for filtering.
            return new LegacyXmlImporter(cfg.SrcPath, eImporterModes.Import, meta, null, cfg);
        }
        //
        #region Import Progress support
        public event ProgressChangedEventHandler ProgressChanged;
        #endregion
        //
        internal FeederDatabase Db { get; private set; }
        //
        #region Modes
        public bool MODE_Scan
        {
            get { return Mode == eImporterModes.Scan; }
        }
        //
        public bool MODE_SettingsOnly
        {
            get { return Mode == eImporterModes.SettingsOnly; }
        }
        //
        public bool MODE_Import
        {
            get { return Mode == eImporterModes.Import; }
        }
        //
        internal bool ContainsOnlySettings { get; set; }
        #endregion
        //
        //
        //
        //
        public static bool IsLegacyXmlFile(string path)
        {
            // Sniffs the file as UTF-8 text instead of parsing it as XML, so any file whose first
            // lines hold one of the marker strings is accepted.
            using (var sr = new StreamReader(path, Encoding.UTF8))
            {
                // Only the first ten lines are checked; once the file ends ReadLine returns null
                // and the remaining passes do nothing, so a short file ends with false.
                for (var i = 0; i < 10; i++)
                {
                    var line = sr.ReadLine();
                    if (line != null)
                    {
                        if (line.Contains("Radial line feeder") ||
                            line.Contains("FCM_Feeder") ||
                            line.Contains("Key=\"ImportVersion\" DBVersion="))
                            return true;
                    }
                }
            }
            return false;
        }
        //
        internal bool IsNeedImport(eExpDataTypes type)
        {
            // Outside Import mode ImportCfg is null, so this returns false there instead of
            // throwing.
            return ImportCfg != null && ImportCfg.HasFlag(type);
        }
        //
        internal void NameToConsole(string elementType, string name, string indent)
        {
            Console.WriteLine("{0}{1}: {2}".Fill(indent, elementType, name));
        }

        //
        internal List<Node> GetFeederDataNodes(FeederNode feeder)
        {
            List<Node> nodes;
            // A missing feeder yields a new empty list that is not stored in the map, so adding to
            // the result has no effect on Feeder_x_Nodes.
            return Feeder_x_Nodes.TryGetValue(feeder, out nodes) ? nodes : new List<Node>();
        }

        //
        internal TCCLibrary GetTCCLibByDataKey(string key)
        {
            // Keys are stored upper-cased by ReadLibraryObjects and the dictionary compares
            // case-sensitively, so callers must pass an upper-case key; a missing key throws
            // KeyNotFoundException.
            return Key_x_TCCLib[key];
        }
        //
        internal Dictionary<string, int> GetTCCLibKey_x_Index(FeederNode feeder)
        {
            Dictionary<string, int> dic = null;
            // Returns null, not an empty map, for a feeder whose offline settings had no TCC
            // library node.
            if (Feeder_x_TCCLibKey_x_Index.TryGetValue(feeder, out dic)) return dic;
            return null;
        }
        //
        internal Dictionary<Guid, string> GetUDDGGroupKey_x_Name()
        {
            // In Import mode the names come from the import config instead of the library folders
            // read from the file, and each call builds a new dictionary.
            if (MODE_Import)
            {
                //at partial import scan ALL uddg groups found as they created as default also
                var dic = new Dictionary<Guid, string>();
                if (ImportCfg.UDDGGroups != null)
                {
                    foreach (var gr in ImportCfg.UDDGGroups)
                    {
                        // When the config lists the same group key twice, the first name is kept.
                        if (!dic.ContainsKey(gr.Key))
                            dic.Add(gr.Key, gr.Name);
                    }
                }
                return dic;
            }
            // In the other modes this is the live dictionary that ReadLibraryObjects fills, so its
            // content depends on how far the walk has gone.
            return Guid_x_UDDGGroupName;
        }
        //
        //
        internal bool SkipNodeIfNeeded(XmlReader reader)
        {
            // Filtering applies only in Import mode with a node key list; a null list means every
            // node is read, while a key not in the list makes Node.Skip consume the element and
            // the caller returns at once.
            if (MODE_Import && ImportCfg.NodeKeys != null)
            {
                var key = reader["Key"];
                if (!ImportCfg.NodeKeys.Contains(key))
                {
                    Node.Skip(reader);
                    return true;
                }
            }
            return false;
        }
        //
        internal bool SkipDataNodeIfNeeded(XmlReader reader)
        {
            // Unlike SkipNodeIfNeeded, this always filters in Import mode: a data element whose
            // Key is not in ImportCfg.DataKeys is passed to Node.Skip.
            if (MODE_Import)
            {
                var key = reader["Key"];
                if (!ImportCfg.DataKeys.Contains(key))
                {
                    Node.Skip(reader);
                    return true;
                }
            }
            return false;
        }
        //
        internal bool AddFileToCollector(BaseNode node, Node dataNode, eExpDataTypes dataType, long size)
        {
            // Records one collector entry with the node's vId, the data node's key and name, the
            // current time and the given size; in other modes nothing is recorded.
            if (!MODE_Scan) return false;
            //
            var fi = new SimpleFileInfo(node.vId, dataNode.Key, dataNode.Name, DateTime.Now, size);
            FileCollector.Files[dataType].Add(fi);
            return true;
        }
        //
        internal bool AddFileToCollectorAndSkip(BaseNode node,  XmlReader reader, eExpDataTypes dataType, eWellknownObjects wko)
        {
            if (!MODE_Scan) return false;
            //
            var name = reader["Name"];
            var key = reader["Key"];
            // ReadOuterXml moves the reader past the whole element, which is the skip; the length
            // of the returned XML text is used as the size.
            var extract = reader.ReadOuterXml();
            var time = Node.ParseDateOrDefault(name);
            //
            var fullName = "{0}.{1}".Fill(time, wko);
            //
            var fi = new SimpleFileInfo(node.vId, key, fullName, time, extract.Length);
            FileCollector.Files[dataType].Add(fi);
            return true;
        }
        //
        internal bool SkipImportIfNeeded(XmlReader reader, eExpDataTypes expType)
        {
            if (MODE_Import && !IsNeedImport(expType))
            {
                Node.Skip(reader);
                return true;
            }
            return false;
        }
        //
        //
        private FileNode CreateNode_Document(string name, string key, byte[] bytes, string indent, FolderNode folder)
        {
            FileNode fn = null;
            //
            if (MODE_Import)
            {
                // In Import mode the document bytes are copied to a temp file so that
                // Db.NewDocument can take a file path; the temp file is deleted right after, and
                // progress is reported as read before and processed after.
                ReportProgress_DataRead(folder, key);
                //
                var tempName = Path.GetTempFileName();
                File.WriteAllBytes(tempName, bytes);
                //
                fn = Db.NewDocument(name, folder, ".doc", tempName);
                //
                File.Delete(tempName);
                //
                ReportProgress_DataProcessed(key);
            }
            else
                fn = Db.NewOrphanDocument(name, folder);
            //
            fn.OldName = key;
            //
            Db.Nodes.Add(fn);
            //
            NameToConsole(name, "Document", indent);
            //
            return fn;
        }
        //
        private FolderNode CreateNode_Folder(XmlReader reader, string indent, BaseNode parent)
        {
            var name = reader["Name"];
            var fn = Db.NewFolder(name, parent);
            // OldName keeps the source element's Key on every created node, tying the new database
            // node back to the XML.
            fn.OldName = reader["Key"];
            //
            Db.Nodes.Add(fn);
            //
            NameToConsole(name, "Dir", indent);
            //
            return fn;
        }
        //
        private FeederNode CreateNode_Feeder(XmlReader reader, string indent, BaseNode parent)
        {
            var name = reader["Name"];
            // A feeder with an empty Name attribute is named after its Type attribute instead.
            if (name.IsEmpty()) name = reader["Type"];
            var key = reader["Key"];
            //
            var fn = Db.NewFeeder(new FeederNode { Name = name }, parent);
            fn.OldName = key;
            //
            Db.Nodes.Add(fn);
            //
            NameToConsole(name, "Feeder", indent);
            //
            return fn;
        }
        //
        private FeederNode CreateNode_Section(XmlReader reader, string indent, FeederNode feeder, BaseNode parent)
        {
            var name = reader["Name"];
            var index = -1;
            // Numeric section names are zero-based indexes and are shown one-based: Name "0"
            // becomes "Section 1"; other names are kept as they are.
            if (int.TryParse(name, out index))
                name = "Section {0}".Fill(index + 1);
            var key = reader["Key"];
            //
            var fn = Db.NewFeeder(new FeederNode { Name = name }, parent);
            fn.OldName = key;
            //
            Db.Nodes.Add(fn);
            //
            NameToConsole(name, "Section", indent);
            //
            return fn;
        }
        //
        internal RecloserNode CreateNode_Recloser(XmlReader reader, string indent, FeederNode feeder, eDevSeries series, Enum rcType, int? subFunctionality = null)
        {
            var name = reader["Name"];
            var key = reader["Key"];
            var index = -1;
            // Same numbering rule as for sections: Name "2" gives "R3". The Import flag is passed
            // on to Db.NewRecloser.
            if (int.TryParse(name, out index))
                name = "R{0}".Fill(index + 1);
            //
            var fn = Db.NewRecloser(new RecloserNode(name, series, rcType, subFunctionality), feeder, MODE_Import);
            fn.OldName = key;
            //
            Db.Nodes.Add(fn);
            //
            NameToConsole(name, "Recloser", indent);
            //
            return fn;
        }
        //
        private void RaiseProgressChanged(int percent, string data = null)
        {
            // The event is raised only when a handler is attached; with none, progress updates are
            // dropped.
            if (ProgressChanged != null)
                ProgressChanged(this, new ProgressChangedEventArgs(percent, data));
        }
        //
        private string[] GetNodeReadDataKeys(BaseNode node)
        {
            // The map is null outside Import mode, and a node with no read keys also yields an
            // empty array, which ReportProgress_DataProcessed ignores.
            if (NodeId_x_ReadDataKeys != null)
            {
                List<string> keys = null;
                if (NodeId_x_ReadDataKeys.TryGetValue(node.Id, out keys)) return keys.ToArray();
            }
            return new string[0];
        }
        //

        //
        private int CalcProgressPercentage()
        {
            if (ImportCfg != null && ImportCfg.DataKeys != null)
            {
                // Each selected data key counts twice, once read and once processed; with 10 keys,
                // 6 read and 4 processed give (6 + 4) * 100 / 20 = 50. Integer division rounds
                // down, and without keys the result is 0.
                var expectedMax = ImportCfg.DataKeys.Length;
                //
                if (expectedMax > 0)
                    return (ReadDataKeys.Count + ProcessedDataKeys.Count) * 100 / (expectedMax * 2);
            }
            return 0;
        }
        //
        private string GetDataName(BaseNode node, eWellknownObjects wko, DateTime? time)
        {
            if (node == null) return null;
            //
            var path = node.GetReadablePath("\\");
            var pos = path.IndexOf("\\");
            if (pos > 0) path = path.Substring(pos + "\\".Length);
            //
            path += "\\" + wko;
            // The object type is always appended, then the time when it is given and not
            // DateTime.MinValue, giving e.g. "Folder\Feeder\<wko>\<time>".
            if (time != null && time != DateTime.MinValue) path += "\\" + time.Value.ToString();
            //
            return path;
        }
        //
        internal void ReportProgress_DataRead(BaseNode node, string dataKey, eWellknownObjects wko = 0, DateTime? time = null)
        {
            // A key already read is ignored, so repeated reports for the same data do not inflate
            // the percentage; outside Import mode the lists are null and this check keeps them
            // untouched.
            if (MODE_Import && !ReadDataKeys.Contains(dataKey))
            {
                ReadDataKeys.Add(dataKey);
                //
                List<string> keys = null;
                // The key is also filed under the node Id so the matching processed report can be
                // made later with only the node.
                if (!NodeId_x_ReadDataKeys.TryGetValue(node.Id, out keys))
                {
                    keys = new List<string>();
                    NodeId_x_ReadDataKeys.Add(node.Id, keys);
                }
                keys.Add(dataKey);
                var p = GetDataName(node, wko, time);
                //
                var pr = CalcProgressPercentage();
                RaiseProgressChanged(pr, p);
            }
        }
        //
        internal void ReportProgress_DataProcessed(string[] dataKeys)
        {
            // Keys already marked processed are not added twice, and the event carries no data
            // name, unlike the read report.
            if (dataKeys.IsEmpty()) return;
            //
            if (MODE_Import)
            {
                foreach (var key in dataKeys)
                    if (!ProcessedDataKeys.Contains(key))
                        ProcessedDataKeys.Add(key);
                //
                var pr = CalcProgressPercentage();
                RaiseProgressChanged(pr, null);
            }
        }
        //
        //
        internal void ReportProgress_DataProcessed(BaseNode node)
        {
            // Marks as processed every key reported as read for this node, so it should follow the
            // node's read reports.
            ReportProgress_DataProcessed(GetNodeReadDataKeys(node));
        }
        //
        internal void ReportProgress_DataProcessed(string dataKey)
        {
            // A single empty key is ignored instead of being counted.
            if (dataKey.IsEmpty()) return;
            ReportProgress_DataProcessed(new[] { dataKey });
        }
       
        

        // 
        internal static TCCLibrary ReadTCCLibrary(Node n)
        {
            // The TCC type property is read as a double and truncated to an int; values 11 to 14
            // each need a specific child node or property, and any other value, or a missing
            // child, makes the method return null.
            var type = (int)n.GetPropValDouble(ePropType.p5000_TCC_type);
            var s = n.Key.ToUpper();
            //
            if (type == 11)
            {
                // Type 11 builds an ANSI curve from four coefficients, and type 12 an IEC curve
                // from two, each read from the custom child node.
                var x = n.FindNode(eNodeType.n5014_Custom_ANSI);
                if (x != null)
                {
                    var a = x.GetPropValDouble(ePropType.p6010_ANSI_koef_A);
                    var b = x.GetPropValDouble(ePropType.p6011_ANSI_koef_B);
                    var d = x.GetPropValDouble(ePropType.p6012_ANSI_koef_D);
                    var nn = x.GetPropValDouble(ePropType.p6013_ANSI_koef_n);
                    //
                    var tcca = new TCCLibraryANSI(n.Name, null, null, a, b, d, nn);
                    //
                    return tcca;
                }
            }
            else if (type == 12)
            {
                var x = n.FindNode(eNodeType.n5015_Custom_IEC);
                if (x != null)
                {
                    var a = x.GetPropValDouble(ePropType.p6020_IEC_koef_A);
                    var nn = x.GetPropValDouble(ePropType.p6021_IEC_koef_n);
                    //
                    var tccc = new TCCLibraryIEC(n.Name, null, null, a, nn);
                    return tccc;
                }
            }
            else if (type == 13)
            {
                var p = n.FindProp(ePropType.p5023_CYDENOR_I_Sections_points);
                if (p != null)
                {
                    // Type 13 converts the points blob with LegacyXmlReader.ToTCCPoints into a
                    // tabular curve; type 14 copies the section, current and time values of the
                    // TELI child node.
                    var tcct = new TCCLibraryTabular(n.Name, null, null) { Points = LegacyXmlReader.ToTCCPoints(p.AsBytes, true) };
                    return tcct;
                }
            }
            else if (
                type == 14 //CYDENOR_I_TCC_type_TELI
            )
            {
                var x = n.FindNode(eNodeType.n5017_Custom_TELI);
                if (x != null)
                {
                    var tcctIne = new TCCLibraryTELI(n.Name, null)
                        {
                            NumberOfSections = (int)x.GetPropValDouble(ePropType.p5010_CYDENOR_I_Number_of_sections),
                            Ip = x.GetPropValDouble(ePropType.p5011_CYDENOR_I_Minimum_current__A),
                            Tmax = x.GetPropValDouble(ePropType.p5012_CYDENOR_I_Maximum_time__s),
                            I1 = x.GetPropValDouble(ePropType.p5013_CYDENOR_I_First_intermediate_current__A),
                            T1 = x.GetPropValDouble(ePropType.p5014_CYDENOR_I_First_intermediate_time__s),
                            I2 = x.GetPropValDouble(ePropType.p5015_CYDENOR_I_Second_intermediate_current__A),
                            T2 = x.GetPropValDouble(ePropType.p5016_CYDENOR_I_Second_intermediate_time__s),
                            Imax = x.GetPropValDouble(ePropType.p5017_CYDENOR_I_Maximum_current__A),
                            Tmin = x.GetPropValDouble(ePropType.p5018_CYDENOR_I_Minimum_time__s),
                            Ias1 = x.GetPropValDouble(ePropType.p5019_CYDENOR_I_First_section_pickup__A),
                            Ias2 = x.GetPropValDouble(ePropType.p5020_CYDENOR_I_Second_section_pickup__A),
                            Ias3 = x.GetPropValDouble(ePropType.p5021_CYDENOR_I_Third_section_pickup__A)
                        };
                    //
                    return tcctIne;
                }
            }
            // Null tells ReadLibraryObjects to store nothing for this element.
            return null;
        }
        //
        //
        #region Tree Processing
        //
        private void ReadLibraryObjects(XmlReader reader)
        {
            //id208 Library subobjects
            if (!Node.IsLibObjectsFolder(reader)) return;

            // The whole folder is loaded into a Node tree at once; only TCC elements with
            // properties and group nodes are kept, other children are ignored.
            var fld = new Node(reader);
            if (fld.HasChildren)
            {
                TCCLibrary lib;
                foreach (var n in fld.Childs)
                {
                    if (n.Is(eNodeType.n6184_OBDETO_TCC_Element) && n.HasProps)
                    {
                        lib = ReadTCCLibrary(n);
                        if (lib != null)
                            Key_x_TCCLib.Add(n.Key.ToUpper(), lib);
                    }
                    else if (n.Is(eNodeType.n2164_IDC_Group))
                    {
                        // The group key must parse as a Guid, and a Guid already present makes
                        // Dictionary.Add throw, as does a repeated TCC key above.
                        Guid_x_UDDGGroupName.Add(new Guid(n.Key), n.Name);
                    }
                }
            }
        }
        //
        private void ReadSubobjectsFolder(XmlReader reader, string indent, FeederNode feeder)
        {
            //id7026 Subobjects
            if (!Node.IsNodeElement(reader) || reader.IsEmptyElement) return;
            //
            using (var sr = reader.ReadSubtree())
            {
                // The first Read positions the subtree on the folder element itself, so the loop
                // below visits only its descendants.
                if (!sr.Read()) return;
                indent += " ";
                // Reclosers of either series go to their device reader; other nodes are consumed
                // by constructing a Node, properties by Prop.Read, and any other start element
                // throws.
                while (sr.Read())
                    if (Node.IsNodeElement(sr))
                    {
                        if (NodeRC5.IsRecloser(sr))
                        {
                            using (var sr2 = reader.ReadSubtree())
                                RC5.ReadRecloser(sr2, indent, feeder);
                        }
                        else if (NodeCM15.IsRecloser(sr))
                        {
                            using (var sr2 = reader.ReadSubtree())
                                CM15.ReadRecloser(sr2, indent, feeder, true);
                        }
                        else
                            new Node(sr);
                    }
                    else if (Prop.IsPropElement(sr))
                        Prop.Read(sr);
                    else if (sr.IsStartElement())
                        throw new Exception("Unsupported node child {0}".Fill(sr.Name));
            }
        }
        //
        //
        private void ReadSectionArray(XmlReader reader, string indent, FeederNode feeder, BaseNode parent)
        {
            // Walks the direct Node children of the section array; children that are not sections
            // are passed over.
            if (!Node.IsSectionArray(reader)) return;
            //
            if (reader.ReadToDescendant("Node"))
            {
                indent += " ";
                do
                {
                    // Each section gets its own subtree so ReadSection cannot read past it.
                    if (Node.IsSection(reader))
                        using (var sr = reader.ReadSubtree())
                            ReadSection(sr, indent, feeder, parent);
                }
                while (reader.ReadToNextSibling("Node"));
            }
        }
        //
        private void ReadSection(XmlReader reader, string indent, FeederNode feeder, BaseNode parent)
        {
            if (!Node.IsSection(reader)) return;
            //
            if (SkipNodeIfNeeded(reader)) return;
            //
            var fn = CreateNode_Section(reader, indent, feeder, parent);
            //
            if (reader.ReadToDescendant("Node"))
            {
                indent += " ";
                do
                {
                    // A section is created as a FeederNode; its CM15 recloser arrays go to the
                    // CM15 reader, and every other Node child is stored as a plain node.
                    if (NodeCM15.IsRecloserArray(reader))
                        using (var sr = reader.ReadSubtree())
                            CM15.ReadRecloserArray(sr, indent, fn);
                    else if (reader.IsStartElement("Node"))
                    {
                        // Plain nodes are filed under the section's FeederNode, so
                        // SetAllFeedersSettings reads section settings the same way as feeder
                        // settings.
                        List<Node> nodes = null;
                        if (!Feeder_x_Nodes.TryGetValue(fn, out nodes))
                        {
                            nodes = new List<Node>();
                            Feeder_x_Nodes.Add(fn, nodes);
                        }
                        //
                        using (var sr = reader.ReadSubtree())
                        {
                            var n = new Node(sr);
                            nodes.Add(n);
                        }
                    }
                }
                while (reader.ReadToNextSibling("Node"));
            }
        }
        //
        private void ReadFeeder(XmlReader reader, string indent, BaseNode parent)
        {
            // Feeder children go to the RC5 or CM15 array readers, the subobjects folder, the
            // library folder, the section array, or the plain node list, tested in that order.
            if (!Node.IsFeeder(reader)) return;
            //
            if (SkipNodeIfNeeded(reader)) return;
            //
            var fdrNode = CreateNode_Feeder(reader, indent, parent);
            //
            if (reader.ReadToDescendant("Node"))
            {
                indent += " ";
                do
                {
                    if (NodeRC5.IsRecloserArray(reader))
                        using (var sr = reader.ReadSubtree())
                            RC5.ReadRecloserArray(sr, indent, fdrNode);
                    else if (NodeCM15.IsRecloserArray(reader))
                        using (var sr = reader.ReadSubtree())
                            CM15.ReadRecloserArray(sr, indent, fdrNode);
                    else if (Node.IsSubobjectsFolder(reader))
                        using (var sr = reader.ReadSubtree())
                            ReadSubobjectsFolder(sr, indent, fdrNode);

                    else if (Node.IsLibObjectsFolder(reader))
                        using (var sr = reader.ReadSubtree())
                            ReadLibraryObjects(sr);
                    else if (Node.IsSectionArray(reader))
                    {
                        // Sections normally become siblings of the feeder under the same parent.
                        BaseNode subParent = parent;
                        //
                        if (parent is DatabaseNode)
                        {
                            // At database root level a folder named after the feeder is created,
                            // the feeder is moved into it by its ParentId, and the sections are
                            // placed in that folder too.
                            var virFdr = Db.NewFolder(fdrNode.Name, parent);
                            Db.Nodes.Add(virFdr);
                            fdrNode.ParentId = virFdr.Id;
                            subParent = virFdr;
                        }
                        using (var sr = reader.ReadSubtree())
                            ReadSectionArray(sr, indent, fdrNode, subParent);
                    }
                    else if (reader.IsStartElement("Node"))
                    {
                        // Only nodes with no dedicated reader land here. A feeder with none of
                        // them gets no entry, and SetAllFeedersSettings skips it.
                        List<Node> nodes = null;
                        if (!Feeder_x_Nodes.TryGetValue(fdrNode, out nodes))
                        {
                            nodes = new List<Node>();
                            Feeder_x_Nodes.Add(fdrNode, nodes);
                        }
                        //
                        using (var sr = reader.ReadSubtree())
                        {
                            var n = new Node(sr);
                            //
                            nodes.Add(n);
                        }
                    }
                }
                while (reader.ReadToNextSibling("Node"));
            }
        }
        //
        private void ReadDocument(XmlReader reader, string indent, FolderNode folder)
        {
            // Only a document with a BLOB note-text property creates a node; any other document
            // element is read and dropped.
            if (!Node.IsDocument(reader)) return;
            //
            if (SkipNodeIfNeeded(reader)) return;
            //
            var n = new Node(reader);
            //
            if (n.HasProps)
            {
                var fileProp = n.Props.FirstOrDefault(o => o.ValType == ePropValType.BLOB && o.Is(ePropType.p4000_Note_text));
                if (fileProp != null)
                {
                    var fileNode = CreateNode_Document(n.Name, n.Key, fileProp.AsBytes, indent, folder);
                    // Records the document for the file listing; this has an effect only in Scan
                    // mode.
                    AddFileToCollector(fileNode, n, eExpDataTypes.FileNode, fileProp.AsBytes.Length);
                }
            }
        }
        //
        private void ReadFolder(XmlReader reader, string indent, BaseNode parent)
        {
            // Folders recurse through ReadFolder, so nested folders of any depth keep their tree
            // shape; Node children of other kinds are passed over.
            if (!Node.IsFolder(reader)) return;
            //
            if (SkipNodeIfNeeded(reader)) return;
            //
            var folder = CreateNode_Folder(reader, indent, parent);
            //
            if (reader.ReadToDescendant("Node"))
            {
                indent += " ";
                do
                    if (Node.IsFeeder(reader))
                        using (var sr = reader.ReadSubtree())
                            ReadFeeder(sr, indent, folder);
                    else if (Node.IsFolder(reader))
                        using (var sr = reader.ReadSubtree())
                            ReadFolder(sr, indent, folder);
                    else if (Node.IsDocument(reader))
                        using (var sr = reader.ReadSubtree())
                            ReadDocument(sr, indent, folder);
                    else if (Node.IsLibObjectsFolder(reader))
                        using (var sr = reader.ReadSubtree())
                            ReadLibraryObjects(sr);
                while (reader.ReadToNextSibling("Node"));
            }
        }

        /// <summary>
        /// Builds one scheme per property OrderNo, in ascending order; a node without properties
        /// yields null instead of empty data.
        /// </summary>
        internal UDDGData ReadUDDGData(Node n)
        {
            if (!n.HasProps) return null;
            //
            var d = new UDDGData();
            //
            var grid_x_Name = GetUDDGGroupKey_x_Name();
            //
            foreach (var g in n.Props.GroupBy(o => o.OrderNo).OrderBy(o => o.Key))
            {
                // Each OrderNo group pairs a binary property holding the scheme with a Guid
                // property naming its group; a group without a binary property is passed over.
                var o = g.Key;
                var byteProp = g.FirstOrDefault(p => p.ValType == ePropValType.Binary);
                var guidProp = g.FirstOrDefault(p => p.ValType == ePropValType.Guid);
                //
                //there always is alone byte[] p and Guid p
                if (byteProp != null)
                {
                    // The scheme Id is the group's OrderNo cast to byte, and the Guid is looked up
                    // in the group names; an unknown Guid gets the group name "Default".
                    var schema = UDDGConverterBase.SyrafenDBToSoftScheme(byteProp.AsBytes);
                    schema.Id = (byte)o;
                    var grKey = guidProp.AsGuid();
                    string grName = null;
                    if (grid_x_Name.TryGetValue(grKey, out grName))
                        schema.GroupName = grName;
                    else schema.GroupName = "Default";
                    d.AddScheme(schema);
                }
            }
            return d;
        }
        //
        private void ReadFeederUDDG(FeederNode fdr, Node n, eDevSeries series, eNodeType nodeType)
        {
            // Nothing is stored unless the settings node has a child of the requested type that
            // carries properties.
            var ssc_n = n.FindNode(nodeType);
            if (ssc_n != null && ssc_n.HasProps)
            {
                Dictionary<eDevSeries, UDDGData> v = null;
                if (!Feeder_x_UDDG.TryGetValue(fdr, out v))
                {
                    v = new Dictionary<eDevSeries, UDDGData>();
                    Feeder_x_UDDG.Add(fdr, v);
                }
                //
                if (!v.ContainsKey(series))
                {
                    // The first UDDG data read for a feeder and series is kept; later calls for
                    // the same pair do nothing.
                    var vv = ReadUDDGData(ssc_n);
                    v.Add(series, vv);
                }
            }
        }
        //
        private void SetAllFeedersSettings()
        {
            // Covers every FeederNode in the database, which includes sections as well as feeders,
            // and reads its settings from the plain nodes stored during the walk.
            var flds = Db.Nodes.Where(o => o is FeederNode).Select(o => (FeederNode)o).ToArray();
            //
            List<Node> nodes;
            Node config;
            Prop p;
            int fFreq;
            Node mode_set;
            //
            Dictionary<string, int> key_x_no;
            //
            foreach (var f in flds)
            {
                // A FeederNode with no plain child nodes has no entry here and has no settings to
                // read.
                if (!Feeder_x_Nodes.TryGetValue(f, out nodes)) continue;
                config = nodes.FirstOrDefault(o => o.Is(eNodeType.n2305_Configuration_setting));
                if (config != null && config.HasProps)
                {
                    //id2005_Rated_frequency__Hz
                    p = config.Props.FirstOrDefault(o => o.Is(ePropType.p2005_Rated_frequency__Hz));
                    if (p != null)
                    {
                        // The stored value is a code: 0 sets 50 Hz and 1 sets 60 Hz; any other
                        // code leaves RatedFrequency unchanged.
                        fFreq = (int)p.AsDouble;
                        //
                        if (fFreq == 0)
                            f.RatedFrequency = 50;
                        else if (fFreq == 1)
                            f.RatedFrequency = 60;
                    }
                    //
                    //id2006_Rated_voltage__kV
                    p = config.Props.FirstOrDefault(o => o.Is(ePropType.p2006_Rated_voltage__kV));
                    if (p != null)
                        f.RatedVoltage = p.AsDouble;
                }
                //
                //id2306_Off_line_settings_settings;
                mode_set = nodes.FirstOrDefault(o => o.Is(eNodeType.n2306_Off_line_settings));
                if (mode_set != null)
                {
                    var tcc_lib_n = mode_set.FindNode(eNodeType.n5018_Prot_TCC_Library);
                    if (tcc_lib_n != null && tcc_lib_n.HasProps)
                    {
                        // Maps each upper-cased library Guid key to its OrderNo, matching the
                        // upper-case keys in Key_x_TCCLib; a key repeated for the same feeder
                        // makes Add throw.
                        if (!Feeder_x_TCCLibKey_x_Index.TryGetValue(f, out key_x_no))
                        {
                            key_x_no = new Dictionary<string, int>();
                            Feeder_x_TCCLibKey_x_Index.Add(f, key_x_no);
                        }
                        //

                        foreach (var pr in tcc_lib_n.Props)
                        {
                            // Only Guid properties with a non-empty string value are mapped.
                            if (pr.ValType == ePropValType.Guid && !pr.AsString.IsEmpty())
                                key_x_no.Add(pr.AsString.ToUpper(), pr.OrderNo);
                        }
                    }
                    //
                    //n2064_SSC - UDDG5000IDMT;
                    ReadFeederUDDG(f, mode_set, eDevSeries.RC5, eNodeType.n2064_SSC);
                }
                //
                //n10500_Offline_settings - UDDG12300;
                mode_set = nodes.FirstOrDefault(o => o.Is(eNodeType.n10500_Offline_settings));
                // RC5 UDDG comes from the first offline settings node type and CM15 UDDG from the
                // second; a feeder may have both.
                if (mode_set != null)
                {
                    ReadFeederUDDG(f, mode_set, eDevSeries.CM15, eNodeType.n12300_UDDG);
                }
            }
        }
        //
        private Dictionary<RecloserNode, ICMSettings> CreateAllRecloserSettings()
        {
            // Returns null in any mode but SettingsOnly; reclosers of a series other than RC5 or
            // CM15, or whose reader returns null, get no entry.
            if (!MODE_SettingsOnly) return null;
            //
            var map = new Dictionary<RecloserNode, ICMSettings>();
            //
            var recs = Db.Nodes.Where(o => o is RecloserNode).Select(o => (RecloserNode)o).ToArray();
            ICMSettings settings;
            foreach (var r in recs)
            {
                settings = null;
                if (r.Series == eDevSeries.RC5)
                    settings = RC5.CreateRecloserSettings(r);
                else if (r.Series == eDevSeries.CM15)
                    settings = CM15.CreateRecloserSettings(r);
                //
                if (settings != null)
                    map.Add(r, settings);
            }
            return map;
        }
        //
        private void SaveAllReclosersSettings()
        {
            //no algo data so return
            if (MODE_Import && !ImportCfg.HasFlag(eExpDataTypes.RecloserSettings)) return;
            //
            var recs = Db.Nodes.Where(o => o is RecloserNode).Select(o => (RecloserNode)o).ToArray();
            // Each recloser is saved by the reader of its series; other series are passed over.
            foreach (var r in recs)
            {
                if (r.Series == eDevSeries.RC5)
                    RC5.SaveRecloserSettings(r);
                else if (r.Series == eDevSeries.CM15)
                    CM15.SaveRecloserSettings(r);
            }
        }
        #endregion
        //
        //
        //
        //
        public Dictionary<RecloserNode, ICMSettings> Recloser_x_Settings { get; private set; }
        //
        //
        public void Process()
        {
            // Import loads the database from the config's temp folder, creating and saving an
            // empty one first if none exists; the other modes use an empty database in memory.
            if (MODE_Import)
            {
                var dbPath = ImportCfg.TempDBDir;
                if (!FeederDatabase.Exists(dbPath))
                    FeederDatabase.CreateEmptyAndSave(dbPath);
                //
                Db = FeederDatabase.Load(dbPath);
            }
            else Db = FeederDatabase.CreateEmpty();
            //
            var db = Db.Nodes.First() as DatabaseNode;
            //
            using (var reader = XmlReader.Create(SrcXmlPath))
                while (reader.Read())
                {
                    var indent = "";
                    // After a subtree reader is disposed the outer reader sits on that element's
                    // end, so nested Node elements are handled only by the Read* methods and never
                    // a second time here.
                    if (reader.IsStartElement("Node"))
                    {
                        //
                        //Real Node Process
                        if (Node.IsFeeder(reader))
                            using (var sr = reader.ReadSubtree())
                                ReadFeeder(sr, indent, db);
                        else if (Node.IsFolder(reader))
                            using (var sr = reader.ReadSubtree())
                                ReadFolder(sr, indent, db);
                        else if (Node.IsLibObjectsFolder(reader))
                            using (var sr = reader.ReadSubtree())
                                ReadLibraryObjects(sr);
                    }
                }
            // These steps must follow the walk, as they read the nodes, libraries and UDDG data it
            // collected; Scan mode stops here with its results in the collector.
            if (MODE_SettingsOnly)
            {
                SetAllFeedersSettings();
                //
                Recloser_x_Settings = CreateAllRecloserSettings();
            }
            else if (MODE_Import)
            {
                // In Import mode feeder settings are applied before recloser settings are saved,
                // and the database is saved to disk last.
                SetAllFeedersSettings();
                SaveAllReclosersSettings();
                Db.Save();
            }
        }
    }
}

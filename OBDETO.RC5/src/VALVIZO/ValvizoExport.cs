/*
 * Saves a tree of Valvizo folder and test-sequence nodes to an XML file and loads it back. Export
 * walks the tree recursively in NodeToXml, writing each node as a TestSequence element under a
 * TestSequenceBranch root. Import reverses this in NodeFromXml, reading attributes through
 * GetAttrVal so that missing values fall back to defaults. Folders nest their children under a
 * Children element, and GetTestSequences flattens a tree into its test sequences for lookup by
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using OBDETO.RC5.VALVIZO;
using CYDENOR.Common;

using System.Xml.Linq;
using System.Threading;

using SimTestSeq = OBDETO.RC5.VALVIZO.SimTestSeq;


/*
 * https://stackoverflow.com/questions/2955122/how-to-load-xml-from-an-xelement-into-c-sharp-3-0-classes-using-linq
 * 
 */
namespace OBDETO.RC5.VALVIZO
{
    /// <summary>
    /// https://stackoverflow.com/questions/2955122/how-to-load-xml-from-an-xelement-into-c-sharp-3-0-classes-using-linq
    /// </summary>
    public static class ValvizoExport
    {
        /// <summary>
        /// https://stackoverflow.com/questions/1842581/how-to-check-if-current-thread-has-culture-with-decimal-comma
        /// </summary>
        static string ReplaceNumFormatDecSeparator(string value)
        {
            // Both '.' and ',' are mapped to the current culture's decimal separator, so files
            // written under either convention parse locally: with separator ',', "3.5" becomes
            // "3,5".
            var val = value.Replace(".", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            val = val.Replace(",", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            return val;
        }

        static bool Parse2Double(string val, out double dblVal)
        {
            var sValue = ReplaceNumFormatDecSeparator(val);

            // On failure dblVal is forced to NaN, so callers can detect an unreadable number from
            // the value alone.
            var bRes = double.TryParse(sValue, out dblVal);
            if (!bRes)
            {
                dblVal = double.NaN;
            }
            return bRes;
        }

        /// <summary>
        /// Returns defVal when the attribute is absent; otherwise the text is converted by
        /// ParseStrByType according to T.
        /// </summary>
        internal static T GetAttrVal<T>(this XElement elem, string attrName, T defVal)
        {
            var xAttr = elem.Attribute(attrName);
            if (xAttr == null)
            {
                return defVal;
            }

            string attrVal = xAttr.Value;
            return ParseStrByType(attrVal, defVal);
        }

        static T ParseStrByType<T>(string s, T defVal)
        {
            if (typeof(T) == typeof(string))
            {
                return (T)(object)s;
            }
            if (typeof(T) == typeof(bool))
            {
                bool val;
                var bRes = bool.TryParse(s, out val);
                if (!bRes)
                {
                    return defVal;
                }
                return (T)(object)val;
            }
            if (typeof(T) == typeof(int))
            {
                int val;
                var bRes = int.TryParse(s, out val);
                if (!bRes)
                {
                    return defVal;
                }
                return (T)(object)val;
            }
            if (typeof(T) == typeof(uint))
            {
                uint val;
                var bRes = uint.TryParse(s, out val);
                if (!bRes)
                {
                    return defVal;
                }
                return (T)(object)val;
            }
            if (typeof(T) == typeof(double))
            {
                double val;
                // The parse result is not checked here, so an unreadable double returns NaN rather
                // than defVal; TestFromXml maps NaN phasor values to double.MinValue.
                bool bRes = Parse2Double(s, out val);
                return (T)(object)val;
            }
            if (typeof(T).IsEnum)
            {
                // Enum text is first matched as a member name; otherwise numeric text is taken as
                // the int value, and anything else yields defVal.
                if (Enum.IsDefined(typeof(T), s))
                {
                    var value = Enum.Parse(typeof(T), s);
                    return (T)value;
                }
                else
                {
                    int val;
                    var bRes = int.TryParse(s, out val);
                    if (bRes)
                    {
                        return (T)(object)val;
                    }
                    return defVal;
                }
            }
            // Types other than string, bool, int, uint, double and enums return defVal.
            return defVal;
        }

        #region Export
        static XElement NodeToXml(ValvizoNode node)
        {
            var xNode = new XElement("TestSequence");
            xNode.SetAttributeValue("Header", node.Name);
            // isFolder is what import uses to choose between a folder and a test sequence, so it
            // has to match the node's type.
            xNode.SetAttributeValue("isFolder", node is ValvizoFolderNode);
            xNode.SetAttributeValue("Description", node.Description);
            xNode.SetAttributeValue("Hid", node.Hid);

            if (node is ValvizoTestSeqNode)
            {
                var seqNode = node as ValvizoTestSeqNode;

                // SimEvents and RealME are written here but import does not read them back; it
                // sets SimEvents false and RealME true.
                xNode.SetAttributeValue("SimDrv", seqNode.Data.SimDrv);
                xNode.SetAttributeValue("CountedIn", seqNode.Data.CountedIn);
                xNode.SetAttributeValue("SimEvents", seqNode.Data.SimEvents);
                xNode.SetAttributeValue("RunTestN", seqNode.Data.RunTestN);
                xNode.SetAttributeValue("RealME", seqNode.Data.RealME);

                var xChart_x_Vis = new XElement("ChartEns");
                foreach (var kvp in seqNode.Chart_x_Visible)
                {
                    // Each chart key becomes an element name, so keys must be valid XML names;
                    // import restores them from the element local names.
                    xChart_x_Vis.SetElementValue(kvp.Key, kvp.Value);
                }
                xNode.Add(xChart_x_Vis);

                // Записываем TestSeq
                var xTestSeqNode = new XElement("TestDatas");
                foreach (var testData in seqNode.Data.Tests)
                {
                    var xTest = new XElement("Test");
                    xTest.SetAttributeValue("Freq", testData.Freq);
                    xTest.SetAttributeValue("Command", testData.Command);
                    xTest.SetAttributeValue("EndCond", testData.EndCond);
                    xTest.SetAttributeValue("Time", testData.Time);

                    var xPhasors = new XElement("Phasors");
                    // Only the phasors listed in MainPhasorTypes are exported, one Phasor element
                    // each, named by the enum member.
                    foreach (SimTest.eVal valID in SimTest.MainPhasorTypes)
                    {
                        var phasor = testData.GetPhasor(valID);
                        var xPhasor = new XElement("Phasor");
                        xPhasor.SetAttributeValue("Name", valID.ToString());
                        // double.MinValue marks an unset magnitude or angle; it is written as NaN,
                        // and TestFromXml turns NaN back into MinValue.
                        xPhasor.SetAttributeValue("Mag", phasor.Mag != double.MinValue ? phasor.Mag : double.NaN);
                        xPhasor.SetAttributeValue("Angle", phasor.Angle != double.MinValue ? phasor.Angle : double.NaN);
                        xPhasors.Add(xPhasor);
                    }

                    xTest.Add(xPhasors);

                    xTestSeqNode.Add(xTest);
                }
                xNode.Add(xTestSeqNode);
            }
            else if (node is ValvizoFolderNode)
            {
                var folderNode = node as ValvizoFolderNode;

                var xChildren = new XElement("Children");
                foreach (var childeNode in folderNode.Children)
                {
                    // Recurses depth first, so children keep their order in the file.
                    var xChild = NodeToXml(childeNode);
                    xChildren.Add(xChild);
                }
                xNode.Add(xChildren);
            }

            return xNode;
        }

        public static void ToXmlFile(ValvizoNode node, string path)
        {
            // The node tree is written as the single child of a TestSequenceBranch root, the
            // layout FromXmlFile expects when loading.
            var xDoc = XDocument.Parse(@"<?xml version=""1.0"" encoding=""utf-8""?>" +
                                                @"<TestSequenceBranch></TestSequenceBranch>");

            var xNode = NodeToXml(node);
            xDoc.Root.Add(xNode);

            xDoc.Save(path);
        }
        #endregion

        #region Import
        
        private static SimTest TestFromXml(XElement elem)
        {
            var test = new SimTest();

            var xPhasors = elem.Element("Phasors");
            foreach (var xPhasor in xPhasors.Elements())
            {
                var name = xPhasor.GetAttrVal("Name", "");
                // Each Phasor must have a Name matching an eVal member; a missing or unknown name
                // makes Enum.Parse throw.
                var valID = (SimTest.eVal)Enum.Parse(typeof(SimTest.eVal), name);
                double mag = xPhasor.GetAttrVal("Mag", 0d);
                if (double.IsNaN(mag))
                {
                    mag = double.MinValue;
                }
                double ang = xPhasor.GetAttrVal("Angle", 0d);
                if (double.IsNaN(ang))
                {
                    ang = double.MinValue;
                }
                test.SetPhasor(valID, new Phasor(mag, ang));
            }

            // Defaults apply when attributes are absent: 50 for Freq, -1 for Command and EndCond,
            // 0 for Time.
            test.Freq = elem.GetAttrVal("Freq", 50d);
            test.Command = elem.GetAttrVal("Command", -1);
            test.EndCond = elem.GetAttrVal("EndCond", -1);
            test.Time = elem.GetAttrVal("Time", 0d);

            return test;
        }

        private static SimTestSeq TestSeqFromXml(XElement elem)
        {
            var testSeq = new SimTestSeq();

            testSeq.SimDrv = elem.GetAttrVal("SimDrv", false);
            testSeq.CountedIn = elem.GetAttrVal("CountedIn", false);
            testSeq.SimEvents = false;
            testSeq.RealME = true;
            testSeq.RunTestN = elem.GetAttrVal("RunTestN", 0);
            // TestDatas is required; every child element of it is read as one test, in file order.
            var tests = elem.Element("TestDatas").Elements().Select(o => TestFromXml(o)).ToArray();
            testSeq.SetTests(tests);

            return testSeq;
        }

        private static void BasePropsFromXml(XElement elem, ValvizoNode node)
        {
            node.Name = elem.GetAttrVal("Header", "");
            node.Description = elem.GetAttrVal("Description", "");
            node.Hid = elem.GetAttrVal("Hid", "");
        }

        private static ValvizoNode NodeFromXml(XElement elem, ValvizoNode parent = null)
        {
            bool bIsFolder = elem.GetAttrVal("isFolder", false);

            if (bIsFolder)
            {
                var folderNode = new ValvizoFolderNode(parent);
                BasePropsFromXml(elem, folderNode);

                // A folder element must have a Children element, as NodeToXml writes for every
                // folder; each child is built with this folder as its parent and appended in
                // order.
                var xChildElems = elem.Element("Children").Elements();
                foreach (var child in xChildElems)
                {
                    var childNode = NodeFromXml(child, folderNode);
                    folderNode.Children.Add(childNode);
                }

                return folderNode;
            }
            else
            {
                SimTestSeq seq = TestSeqFromXml(elem);
                ValvizoTestSeqNode seqNode = new ValvizoTestSeqNode(seq, parent);
                BasePropsFromXml(elem, seqNode);
                // <ChartEns>
                var xEns = elem.Elements("ChartEns").FirstOrDefault();
                if (xEns != null)
                {
                    foreach (var xChart in xEns.Elements())
                    {
                        bool bVis;
                        // An unreadable value leaves bVis false; keys already in Chart_x_Visible
                        // are overwritten and new ones added, so entries the file does not name
                        // are kept.
                        bool.TryParse(xChart.Value, out bVis);
                        if (seqNode.Chart_x_Visible.ContainsKey(xChart.Name.LocalName))
                        {
                            seqNode.Chart_x_Visible[xChart.Name.LocalName] = bVis;
                        }
                        else
                        {
                            seqNode.Chart_x_Visible.Add(xChart.Name.LocalName, bVis);
                        }
                    }
                }

                return seqNode;
            }
        }

        public static ValvizoNode FromXmlFile(string path)
        {
            XDocument xmlDoc = XDocument.Load(path);

            // Only the first TestSequence under the root is loaded, and it becomes the parentless
            // root node.
            var root = NodeFromXml(xmlDoc.Root.Element("TestSequence"), null);

            return root;
        }
        #endregion

        /// <summary>
        /// Lazily yields test sequences in depth-first order; folders themselves are not yielded,
        /// and a node of any other type yields nothing.
        /// </summary>
        public static IEnumerable<ValvizoTestSeqNode> GetTestSequences(ValvizoNode node)
        {
            if (node is ValvizoTestSeqNode)
            {
                var testSeqNode = node as ValvizoTestSeqNode;
                yield return testSeqNode;
            }
            else if (node is ValvizoFolderNode)
            {
                var folderNode = node as ValvizoFolderNode;
                foreach (var childeNode in folderNode.Children)
                {
                    foreach (var subseq in GetTestSequences(childeNode)) yield return subseq;
                }
            }
        }

        public static ValvizoTestSeqNode FindTestSequenceByName(string name, ValvizoNode root)
        {
            // Returns the first match in depth-first order; sequences whose name fails
            // Helper.IsNotEmpty are skipped, and null is returned when none match.
            var test = GetTestSequences(root).FirstOrDefault(o => Helper.IsNotEmpty(o.Name) && Helper.StrCmpI(o.Name, name));
            return test;
        }
    }
}

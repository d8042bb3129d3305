/*
 * Holds a serializable function configuration: name, time, minimum firmware, version text,
 * protocol values and an array of per-node overrides. GetOvr finds the first override matching a
 * tree node, and the two GetEditor methods turn that override, or one of its variants, into an
 * Editor built from the node's or variant's editor. Three dictionaries cache path-to-override,
 * override-to-editor and variant-to-editor results, and assigning a different OvrConf array
 * empties all of them. IncrementVersion rewrites sVersion in place, dropping trailing zero fields.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using MellaVan.Data.Dto;
using MellaVan.Data.DAL;
using CYDENOR.Common;

namespace OBDETO.Data 
{
    [Serializable]
    public sealed class CMFuncConf
    {
        /// <summary>
        /// Lookup caches keyed by override; all are cleared whenever OvrConf is replaced.
        /// </summary>
        private readonly Dictionary<string, DataPointOverride> _cache = new Dictionary<string, DataPointOverride>();
        /// <summary>
        /// Filled only by GetEditor(node); keys are the override objects returned by GetOvr.
        /// </summary>
        private readonly Dictionary<DataPointOverride, Editor> _cacheEditor = new Dictionary<DataPointOverride, Editor>();
        /// <summary>
        /// Filled only by GetEditor(node, edvar); keys are the variant overrides from GetVariant.
        /// </summary>
        private readonly Dictionary<EditorVariantOverride, Editor> _cacheEditorVariant = new Dictionary<EditorVariantOverride, Editor>();

        public CMFuncConf()
        {
            // XmlSerializer runs this constructor before setting properties, so a file without a
            // Time element loads with the current time.
            Time = DateTime.Now;
        }

        [XmlElement("Name")]
        public string Name { get; set; }

        [XmlElement("Time")]
        public DateTime Time { get; set; }
        
        [XmlElement("FwMin")]
        public string FwMin { get; set; }        

        [XmlElement("Version")]
        public string sVersion { get; set; }

        [XmlArray("ProtConf"), XmlArrayItem("v")]
        public CMVal[] ProtConf { get; set; }

        DataPointOverride[] _ovrConf;
        [XmlArray("OvrConf"), XmlArrayItem("o")]
        public DataPointOverride[] OvrConf
        {
            get { return _ovrConf; }
            set
            {
                // Reference comparison: changing items inside the same array does not clear the
                // caches.
                if (_ovrConf != value)
                {
                    _ovrConf = value;
                    _cache.Clear();
                    _cacheEditor.Clear();
                    _cacheEditorVariant.Clear();
                }
            }
        }
        
        /// <summary>
        /// XmlSerializer convention: Time is omitted from the file when left at DateTime.MinValue.
        /// </summary>
        public bool ShouldSerializeTime()
        {
            return Time != DateTime.MinValue;
        }

        /// <summary>
        /// Adds the deltas to each field; e.g. "1.2" with the defaults becomes "1.3", and an empty
        /// version becomes "1.1".
        /// </summary>
        public void IncrementVersion(int major = 0, int minor = 1, int build = 0, int revision = 0)
        {
            Version ver = null;
            if (Helper.IsEmpty(sVersion))
                ver = new Version(1, 0, 0, 0);
            else
                if (sVersion.Contains('.'))
                    ver = new Version(sVersion);
                else
                    ver = new Version(int.Parse(sVersion), 0, 0, 0);
            // Version reports -1 for fields absent from the parsed text, so they count as 0 before
            // the delta is added; a negative sum makes the Version constructor below throw.
            major = (ver.Major < 0 ? 0 : ver.Major) + major;
            minor = (ver.Minor < 0 ? 0 : ver.Minor) + minor;
            build = (ver.Build < 0 ? 0 : ver.Build) + build;
            revision = (ver.Revision < 0 ? 0 : ver.Revision) + revision;
            ver = new Version(major, minor, build, revision);
            int fieldCount = 0;
            if (ver.Revision > 0)
                fieldCount = 4;
            else
                if (ver.Build > 0)
                    fieldCount = 3;
                else
                    if (ver.Minor > 0)
                        fieldCount = 2;
                    else
                        if (ver.Major > 0)
                            fieldCount = 1;
            this.sVersion = ver.ToString(fieldCount);
        }

        /// <summary>
        /// Флаг, что функциональная конфигурация не содержит ни какой информации
        /// </summary>
        public bool IsEmpty
        {
            // Only the two arrays are checked; Name, Time and version do not count.
            get { return Helper.IsEmpty(ProtConf) && Helper.IsEmpty(OvrConf); }
        }

        public CMFuncConf Clone()
        {
            // The copy starts with its own empty caches; its Time constructor value is replaced
            // below.
            CMFuncConf res = new CMFuncConf();
            res.FwMin = this.FwMin;
            res.sVersion = this.sVersion;
            res.Name = this.Name;
            res.Time = this.Time;
            if (this.ProtConf != null)
                res.ProtConf = this.ProtConf.Select(o => o.Clone()).ToArray();
            if (this.OvrConf != null)
                res.OvrConf = this.OvrConf.Select(o => o.Clone()).ToArray();
            return res;
        }

        /// <summary>
        /// Returns the first override in array order whose IsMatch accepts the node, or null.
        /// Results are cached by FullPath, so nodes with the same path share one answer until
        /// OvrConf is replaced.
        /// </summary>
        public DataPointOverride GetOvr(StructTreeNode node)
        {
            if (node == null)
                throw new ArgumentNullException("node");
            if (OvrConf != null)
            {
                DataPointOverride result = null;
                // Only matches are cached, so a path with no override is searched again on every
                // call.
                if (!_cache.TryGetValue(node.FullPath, out result))
                {
                    foreach (var o in OvrConf)
                        if (o.IsMatch(node))
                        {
                            result = o;
                            _cache.Add(node.FullPath, result);
                            break;
                        }
                }
                return result;
            }
            return null;
        }

        public Editor GetEditor(StructTreeNode node)
        {
            // Without LastEditor no override is applied; the member's own EditorConfig is used,
            // which assumes the node is a StructMember.
            if (node.LastEditor != null)
            {
                var ovr = GetOvr(node);
                if (ovr != null)
                {
                    Editor editor;
                    if (!_cacheEditor.TryGetValue(ovr, out editor))
                    {
                        // The converted editor is cached per override, so later changes to
                        // LastEditor are not seen.
                        editor = ovr.ConvertToEditor(node.LastEditor);
                        _cacheEditor.Add(ovr, editor);
                    }
                    return editor;
                }
            }
            return node.LastEditor ?? ((StructMember)node).EditorConfig;
        }

        public Editor GetEditor(StructTreeNode node, EditorVariant edvar)
        {
            // Falls back to the variant's own EditorConfig when it has none, no override matches
            // the node, or the override has no entry for this variant.
            if (edvar.EditorConfig != null)
            {
                var ovr = GetOvr(node);
                if (ovr != null)
                {
                    var oevr = ovr.GetVariant(edvar);
                    if (oevr != null)
                    {
                        Editor editor;
                        if (!_cacheEditorVariant.TryGetValue(oevr, out editor))
                        {
                            // Cached per variant override, so later changes to edvar.EditorConfig
                            // are not seen for that variant.
                            editor = oevr.ConvertToEditor(edvar.EditorConfig);
                            _cacheEditorVariant.Add(oevr, editor);
                        }
                        return editor;
                    }
                }
            }
            return edvar.EditorConfig;
        }

        public override string ToString()
        {
            // Without a Name the default object text is returned, even when a version is set.
            if (!Helper.IsEmpty(Name))
            {
                var s = Name;
                if (!Helper.IsEmpty(sVersion))
                    s += Helper.Fill("  v{0}", sVersion);
                return s;
            }
            return base.ToString();
        }
    }
}

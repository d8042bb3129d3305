/*
 * Wraps a CMFuncConf for one device series as a samples tree node, with an optional translated
 * description, serialized as "Description" and "FuncConf" XML elements. A preset can start empty,
 * with a new configuration, or from an existing configuration whose name seeds the node name.
 * Edits follow the base node's pattern: AcceptChanges takes the fields of the edited copy held in
 * EditValue, and Clone builds a separate copy.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.AllDevices.FuncConf
{
    [Serializable]
    public sealed class CMFuncConfPreset : SamplesTreeNode
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one leaves FuncConf null,
        /// so IsEmpty reports true.
        /// </summary>
        public CMFuncConfPreset() { }

        public CMFuncConfPreset(eDevSeries series)
        {
            DevSeries = series;
            FuncConf = new CMFuncConf();
        }

        public CMFuncConfPreset(CMFuncConf funcConf, eDevSeries series)
        {
            if (funcConf == null)
            {
                throw new ArgumentNullException("funcConf");
            }
            DevSeries = series;
            FuncConf = funcConf;
            Name = new Translation(funcConf.Name);
            ActualizeNodeName(eLangs.Eng);
        }

        [XmlElement("Description")]
        public Translation Description { get; set; }

        [XmlElement("FuncConf")]
        public CMFuncConf FuncConf { get; set; }
        
        public override Boolean IsEmpty
        {
            // A preset counts as empty both when it has no configuration and when its
            // configuration reports itself empty.
            get { return ((FuncConf == null) || FuncConf.IsEmpty); }
        }

        public CMFuncConfPreset Clone2()
        {
            var clone = new CMFuncConfPreset();
            // CopyTo fills in the base node fields; Description and FuncConf are then replaced
            // with their own Clone results instead of sharing references.
            CopyTo(clone);
            if (Description != null)
            {
                clone.Description = Description.Clone();
            }
            if (FuncConf != null)
            {
                clone.FuncConf = FuncConf.Clone();
            }
            return clone;
        }

        public override SamplesTreeNode Clone()
        {
            return Clone2();
        }

        public override void AcceptChanges()
        {
            base.AcceptChanges();
            // EditValue must hold a CMFuncConfPreset here, or the cast throws; its values are
            // taken by reference, not cloned.
            var node = (CMFuncConfPreset)EditValue;

            DevSeries = node.DevSeries;
            Description = node.Description;
            FuncConf = node.FuncConf;

            EditValue = null;
        }

        public override String ToString()
        {
            var s = NodeName;
            if (FuncConf != null)
            {
                // With a configuration, ".v" and its sVersion are appended to the node name;
                // without one, the bare node name is returned.
                s += ".v{0}".Fill(FuncConf.sVersion);
            }
            return s;
        }
    }
}

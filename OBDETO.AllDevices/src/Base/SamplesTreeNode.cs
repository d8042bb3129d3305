/*
 * Defines the base node of a tree of samples, presets and folders that is saved with XmlSerializer
 * and edited through a copy-and-commit cycle. Id and ParentId link nodes by string, and nodes
 * under the root keep no ParentId in the XML. BeginEdit puts a Clone of the node in EditValue,
 * AcceptChanges copies Position and Name back from it, and CancelEdit drops it. ActualizeNodeName
 * fills NodeName, the display text used by ToString and reported through PropertyChanged.
 */
using System;
using System.ComponentModel;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using OBDETO.AllDevices.SysState;

namespace OBDETO.AllDevices.Base
{
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(OBDETO.AllDevices.UDDG.UDDGSample))]
    [System.Xml.Serialization.XmlInclude(typeof(OBDETO.AllDevices.FuncConf.CMFuncConfPreset))]
    [System.Xml.Serialization.XmlInclude(typeof(OBDETO.AllDevices.SysState.SysStatePreset))]
    [System.Xml.Serialization.XmlInclude(typeof(SamplesFolder))]
    public class SamplesTreeNode : INotifyPropertyChanged
    {
        /// <summary>
        /// The lowercase text of Guid.Empty; a ParentId equal to it means the node sits at the
        /// root.
        /// </summary>
        protected static string ROOT_NODE_ID = System.Guid.Empty.ToString().ToLower();

        [System.Xml.Serialization.XmlAttribute("Id")]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlElement("ParentId")]
        public string ParentId { get; set; }
        /// <summary>
        /// XmlSerializer calls this ShouldSerialize method and skips ParentId when it returns
        /// false, so empty and root parents are left out of the XML.
        /// </summary>
        public bool ShouldSerializeParentId()
        {
            return 
                !Helper.IsEmpty(ParentId) && 
                ParentId != ROOT_NODE_ID;
        }

        [System.Xml.Serialization.XmlAttribute("Position")]
        public int Position { get; set; }
        /// <summary>
        /// Zero and negative positions are not written.
        /// </summary>
        public bool ShouldSerializePosition()
        {
            return Position > 0;
        }

        [System.Xml.Serialization.XmlElement("Name")]
        public Translation Name { get; set; }

        [System.Xml.Serialization.XmlElement("DevSeries")]
        public virtual eDevSeries? DevSeries { get; set; }
        /// <summary>
        /// Virtual, so a subclass can change when DevSeries is written; here only a null value is
        /// skipped.
        /// </summary>
        public virtual bool ShouldSerializeDevSeries()
        {
            return DevSeries.HasValue;
        }

        [System.Xml.Serialization.XmlIgnore]
        [ReadOnly(true), Browsable(false)]
        public bool IsCutted { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public SamplesTreeNode EditValue
        {
            get { return fEditValue; }
            protected set
            {
                if (fEditValue != value)
                {
                    fEditValue = value;
                    RaisePropertyChanged("EditValue");
                }
            }
        }
        private SamplesTreeNode fEditValue;

        [System.Xml.Serialization.XmlIgnore]
        public string NodeName
        {
            get { return fNodeName; }
            set
            {
                if (fNodeName != value)
                {
                    fNodeName = value;
                    RaisePropertyChanged("NodeName");
                }
            }
        }
        private string fNodeName;

        [System.Xml.Serialization.XmlIgnore]
        public bool ReadOnly { get; set; }

        public virtual bool IsEmpty
        {
            get { return true; }
        }

        /// <summary>
        /// Name and a pending EditValue are cloned rather than shared, so editing the copy leaves
        /// this node unchanged. The fields are set directly, so dst raises no PropertyChanged.
        /// </summary>
        protected void CopyTo(SamplesTreeNode dst)
        {
            dst.Id = Id;
            dst.ParentId = ParentId;
            dst.Position = Position;
            if (Name != null)
            {
                dst.Name = Name.Clone();
            }
            dst.DevSeries = DevSeries;
            dst.IsCutted = IsCutted;
            if (fEditValue != null)
            {
                dst.fEditValue = fEditValue.Clone();
            }
            dst.fNodeName = NodeName;
            dst.ReadOnly = ReadOnly;
        }

        public virtual SamplesTreeNode Clone()
        {
            // Always creates a plain SamplesTreeNode, so a subclass must override Clone to keep
            // its own type and data.
            SamplesTreeNode ret = new SamplesTreeNode();
            CopyTo(ret);
            return ret;
        }

        /// <summary>
        /// Uses the text for lang, falls back to the first non-empty translation, and gives null
        /// when Name is null.
        /// </summary>
        public void ActualizeNodeName(eLangs lang)
        {
            if (Name != null)
            {
                NodeName = Name.GetByLang(lang, false);
                if (Helper.IsEmpty(NodeName))
                {
                    NodeName = Name.GetFirstNonEmpty();
                }
            }
            else
            {
                NodeName = null;
            }
        }

        public void BeginEdit()
        {
            if (ReadOnly) return;
            
            // The clone also copies any EditValue that is already pending.
            EditValue = Clone();
        }

        public void CancelEdit()
        {
            if (ReadOnly) return;
           
            EditValue = null;
        }

        public virtual void AcceptChanges()
        {
            // A read-only node returns here before the BeginEdit check, so it never throws.
            if (ReadOnly) return;

            if (EditValue == null)
            {
                throw new Exception("Call BeginEdit first");
            }
            Position = EditValue.Position;
            // The edited Name is taken by reference, and EditValue is left set after the commit.
            Name = EditValue.Name;
        }

        protected void RaisePropertyChanged(string propName)
        {
            // Copying the handler first means a listener that unsubscribes after the null check
            // cannot cause a null call.
            PropertyChangedEventHandler h = PropertyChanged;
            if (h != null)
            {
                h(this, new PropertyChangedEventArgs(propName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public override string ToString()
        {
            if (NodeName != null)
            {
                return NodeName;
            }
            // With no NodeName, this falls back to the object's type name.
            return base.ToString();
        }
    }
}

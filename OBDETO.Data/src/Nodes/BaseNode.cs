/*
 * Defines a serializable tree node that notifies listeners of property changes and gets its
 * context from an attached node database. Setting Id, ParentId or Db recomputes the vId and
 * vParentId strings from the database Id. Setting Db also derives NodeDir from the database files
 * path. Parent and child lookup, readable paths and the online and detached checks all go through
 * Db, so they give null or false while no database is attached. Rename and Assign stamp the
 * modification time and user through UpdateBase.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

using CYDENOR.Common;

namespace OBDETO.Data.Nodes
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read the listed derived types when they are held
    /// through a BaseNode reference.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(FileNode))]
    [XmlInclude(typeof(FolderNode))]
    [XmlInclude(typeof(FeederNode))]
    [XmlInclude(typeof(RecloserNode))]
    [XmlInclude(typeof(DatabaseNode))]
    public class BaseNode : INotifyPropertyChanged
    {
        //---------------- Constructors ----------------
       
        public BaseNode() { }
        
        /// <summary>
        /// The Id and ParentId setters run Refresh_vIds here, but Db is still null, so vId and
        /// vParentId stay null until Db is assigned.
        /// </summary>
        protected BaseNode(int id, int? parentId, string name)
        {
            Id = id;
            ParentId = parentId;
            Name = name;

            // A newly built node starts with creation and modification time both set to the
            // current local time.
            CDate = DateTime.Now;
            MDate = DateTime.Now;
        }
        //---------------------------------------------------

        private int fId;        // f... field
        private int? fParentId;
        private string fName;
        private INodeDatabase fDb;
        private int fErrorCount;

        //---------------------------------------------
        // ----- General data -----

        public int Id  // BaseNode.Id
        {
            get { return fId; } 
            set {
                fId = value;
                Refresh_vIds();
            } 
        }

        public int? ParentId
        {
            get { return fParentId; }
            set {
                fParentId = value;
                Refresh_vIds();
            }
        }

        // --- Name ---
        public string Name
        {
            get { return fName; }
            set
            {
                // Notifying only on an actual change means assigning the same name fires no
                // PropertyChanged.
                if (fName != value)
                {
                    fName = value;
                    RaisePropertyChanged("Name");
                }
                    
            }
        }
       
        /// <summary>
        /// Nothing in this class checks Name against this limit.
        /// </summary>
        public virtual int NameMaxLen { get { return 100; } } // vlastni implementace v FeederNode, protoze jeho Name se pouziva i ve vnitrnim XML feederu, kde nelze omezit delku

        

        public string Description { get; set; }
        public int Position { get; set; } // poradi v adresari

        /// <summary>
        /// XmlSerializer looks for this ShouldSerialize naming pattern, so an override returning
        /// false leaves Position out of the XML.
        /// </summary>
        public virtual bool ShouldSerializePosition() { return true; }

        [ReadOnly(true)]
        public string CreatedBy { get; set; }
        [ReadOnly(true)]
        public DateTime CDate { get; set; }
        [ReadOnly(true)]
        public string ModifiedBy { get; set; }
        [ReadOnly(true)]
        public DateTime? MDate { get; set; }

        //---------------------------------------------
        [XmlIgnore]
        public string NodeDir { get; private set; }  // Nesmi byt citelne RO v Property Gridu, protoze metoda GetProperty zpusobi vyjimku a tak se Grid prestane aktulizovat ("Rename" jiz nejde)

        /// <summary>
        /// For example, FilesDirPath "C:\data" and nodeId 42 give "C:\data\42"; a missing database
        /// or an empty path gives null.
        /// </summary>
        public static string GetNodeDir(INodeDatabase db, int nodeId)
        {
            if (db == null ||  Helper.IsEmpty(db.FilesDirPath))
                return null;
            return Path.Combine(db.FilesDirPath, nodeId.ToString());
        }
        
        //---------------------------------------------
        // Database context. Reference k databazi, ve ktere je checkoutnut (tzn. od root database). Ref je nenulova jen pri internim zpracovani uvnitr db-serveru (z Node aplikace se pristupuje k objektum Database a z ni k vsem relevantnim objektum)
        [XmlIgnore]
        public virtual INodeDatabase Db {
            get { return fDb; }
            // NodeDir is computed only here, from the Id at that moment. Changing Id later
            // refreshes the vIds but not NodeDir, so Id should be set before Db.
            internal set
            {
                fDb = value;
                Refresh_vIds();
                NodeDir = GetNodeDir(value, Id);
            }
        }
        [XmlIgnore]
        public IFeederDatabase FDb
        {
            // This is null when the attached database does not implement IFeederDatabase.
            get { return fDb as IFeederDatabase; }
        }

        public void SetDbForTesting(INodeDatabase db) {
            Db = db;
        }

        [XmlIgnore]
        public string vId { get; private set; }

        [XmlIgnore]
        public string vParentId { get; private set; }

        /// <summary>
        /// Keeps the database Id up to its first '-' and appends the node id. For example, database
        /// Id "AB-7" and id 12 give "AB.12", and an Id without '-' is used whole. Db must be set
        /// before calling this.
        /// </summary>
        public string Compose_vId(int? id)
        {
            int pos = fDb.Id.IndexOf('-');
            string folderCodePart = pos < 0 ? fDb.Id : fDb.Id.Substring(0, pos);
            return Helper.Fill("{0}.{1}", folderCodePart, id);
        }

        private void Refresh_vIds()
        {
            if (fDb == null)
            {
                vId = null;
                vParentId = null;
            }
            else
            {
                vId = Compose_vId(fId);
                vParentId = Compose_vId(fParentId);
            }
        }

        //---------------------------------------------
        [Browsable(false)]
        [XmlIgnore]
        [ReadOnly(true)]
        public bool IsCutted { get; set; }

        //---------------------------------------------
        // Get parent
        public BaseNode GetParent()
        {
            // A node without ParentId is treated as a root and never queries Db.
            if (ParentId.HasValue == false || Db == null)
                return null;
            return Db.GetParentNode(this);
        }

        // Get childs
        public BaseNode[] GetChilds(bool recursive = false)
        {
            if (Db == null)
                return null;
            return Db.GetChilds(this, recursive);
        }
        //-------------------------------------------------

        public virtual void CreateDir()
        {
            // This needs a Db with a non-empty FilesDirPath, because otherwise NodeDir is null.
            if (!Directory.Exists(NodeDir))
                Directory.CreateDirectory(NodeDir); 
        }
        
        public virtual void DeleteDir()
        {
            if (Directory.Exists(NodeDir))
                Helper.DeleteDirectory(NodeDir, false);
        }

        //----------------
        // StartRename - metoda Server aplikaci, ktera zajisti ulozeni stare hodnoty atributu Name
        //    toto nutne kvuli tomu ze ObjectListView objekt FastObjectListView.CellEditUseWholeCell,
        //       ktery ukazuje Cell Edit se v okamziku reakce na ESC uz nazev neulozi

        [XmlIgnore]
        public string OldName { get; set; }

        public virtual void StartRename() {
            OldName = Name;
        }

        //---------------------------------------------
        
        public static string CurrentUser()
        {
            return Helper.Fill("{0}\\{1}", Environment.UserDomainName, Environment.UserName);
        }

        public void UpdateBase()
        {
            // MDate and ModifiedBy are the only fields touched, so Name changes must be made by
            // the caller, as in Rename and Assign.
            MDate = DateTime.Now;
            ModifiedBy = CurrentUser();
        }
        
        public virtual void Rename(string newName)
        {
            Name = newName;
            UpdateBase();
        }
                     
        public string GetReadablePath(string sep = @"\", BaseNode upto = null)
        {
            if (Db == null)
                return null;
            var path = new System.Collections.Generic.List<string>();

            // The loop walks up through GetParent collecting names, then reverses them so the root
            // comes first. The upto node itself is not added. For chain Root>A>B,
            // B.GetReadablePath("/", Root) gives "A/B", and without upto it gives "Root\A\B".
            BaseNode node = this;
            do
            {
                path.Add(node.Name);
                node = node.GetParent();
                if (upto != null && upto == node)
                    break;
            } while (node != null);

            path.Reverse();
            string pathStr = Helper.Join(path, sep);
            return pathStr;
        }

        //--------------

        public static string GetFSName(string name)
        {
            // Null or empty names are returned unchanged; otherwise invalid path characters become
            // '_'.
            if (Helper.IsEmpty(name))
                return name;
            else
                return Helper.ReplaceInvalidPathChars(name, '_');
        }
        
        //-------------------------------
        // Error Count
        [XmlIgnore]
        public int ErrorCount
        {
            get { return fErrorCount; }
            // Only derived classes set this, typically from an overridden CalcErrorCount.
            protected set {
                if (fErrorCount != value)
                {
                    fErrorCount = value;
                    RaisePropertyChanged("ErrorCount");
                }
            }
        }

        // call after error condition is changed, the new value can be read from ErrorCount attr.
        public virtual void CalcErrorCount()
        {
            // The base node has no error conditions of its own.
            ErrorCount = 0;
        }

        [XmlIgnore]
        public virtual bool IsDetached
        {
            // The base implementation takes its answer from the parent, so the walk ends at the
            // first ancestor that overrides it. A node with no reachable parent, or with no Db,
            // gives false.
            get {
                var ret = GetParent();
                if (ret == null)
                    return false;
                return ret.IsDetached;
            }
        }

        [XmlIgnore]
        public bool ContainsOnline
        {
            get
            {
                // A recloser answers from its own Online flag without looking at children. Other
                // nodes search their subtree depth-first and stop at the first online descendant.
                if (this is RecloserNode)
                    return (this as RecloserNode).Online;

                var childs = GetChilds();
                if (childs != null)
                    foreach (BaseNode node in childs)
                        if (node.ContainsOnline)
                            return true;
                return false;
            }
        }

        /// <summary>
        /// Only Name and Description are copied; Id, ParentId, Position and the audit fields stay
        /// as they were.
        /// </summary>
        public virtual void Assign(BaseNode from) {
            Name = from.Name;
            Description = from.Description;
            UpdateBase();
        }
        
        public BaseNode Clone()
        {
            // The copy is shallow. It shares the Db reference and, because the event's delegate
            // field is copied, also the current PropertyChanged subscribers.
            return (BaseNode)this.MemberwiseClone();
        }
        
        public override string ToString()
        {
            // With an empty name the fallback is the object's type name.
            if (Helper.IsEmpty(Name))
                return base.ToString();
            return Name;
        }

        //-------
        // property changed
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
      
    }
}

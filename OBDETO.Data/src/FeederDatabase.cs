/*
 * Keeps a tree of database, folder, feeder, recloser and file nodes as one flat list linked by
 * ParentId. The list is stored through Helper in a single file under a root directory, and
 * per-node files sit in a "files" subdirectory. Load, CreateEmpty and LoadNotExisting give each
 * node its Db back-reference and set MaxNodeId. The New* methods then take the next id from
 * MaxNodeId and give the node a name that is unique among its siblings. The static Can* checks
 * decide which node types may hold which. DeleteNode removes a whole subtree and renumbers the
 * remaining siblings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Ionic.Zip;
using CYDENOR.Common;
using OBDETO.Data.Nodes;

namespace OBDETO.Data
{
	[Serializable]
	public class FeederDatabase : INodeDatabase, IFeederDatabase
	{		
		/// <summary>
		/// Written into VersionStr by Save and by the protected constructor. Load compares the
		/// stored value with 1.0.
		/// </summary>
		private const string VER			= "1.2";
		/// <summary>
		/// Id of the root node. MaxNodeId starts here, so the first created node gets id 1.
		/// </summary>
		private const int    ROOT_NODE_ID	= 0;

		public static string  FILE_DATABASE	= Helper.Fill("{0}.{1}", "feeders", "telarmdb");
		public const  string DIR_FILES		= "files";
		public const  string FILE_EXT		= "telarmdb";	// feeders.telarmdb


		/// <summary>
		/// Parameterless constructor for deserialization. It sets nothing; Load fills in the paths
		/// and MaxNodeId afterwards.
		/// </summary>
		public FeederDatabase()
		{
		}
		
		/// <summary>
		/// Gives a fresh Guid id, an empty node list and the current version. Paths are set only
		/// for a non-empty rootDir, so CreateEmpty's instance has a null StorageFilePath.
		/// </summary>
		protected FeederDatabase(string rootDir)
		{
			this.Id			= Guid.NewGuid().ToString();
			this.MaxNodeId	= ROOT_NODE_ID;
			this.Nodes		= new List<BaseNode>();
			this.VersionStr	= VER;
			if (!Helper.IsEmpty(rootDir)) SetRootDir(rootDir);
		}
		
		public string		Id	{ get; set; }
		[XmlElement("Version")]
		public string VersionStr { get; set; }
		[XmlIgnore]
		public Version Version { get { return new Version(VersionStr); } }
		public List<BaseNode> Nodes	{ get; set; }
		
		[XmlIgnore]
		public string	RootDir		{ get; private set; }
		[XmlIgnore]
		public int		MaxNodeId	{ get; private set; }

		[XmlIgnore]
		public string	StorageFilePath	{ get; private set; }
		[XmlIgnore]
		public string	FilesDirPath	{ get; private set; }


		
		
		[XmlIgnore]
		public int Position {
			get;
			set;
		}


		#region functions
		
		public static string GetStorageFilePath(string rootDir)
		{		
			return Path.Combine(rootDir, FILE_DATABASE);
		}

		public static bool Exists(string rootDir)
		{
			if ( Helper.IsEmpty(rootDir) ) return false;
			bool b = File.Exists(GetStorageFilePath(rootDir));
			return b;
		}
				
		private void SetRootDir(string rootDir)
		{		
			this.RootDir		= rootDir;
			this.StorageFilePath	= GetStorageFilePath(rootDir);
			this.FilesDirPath		= Path.Combine(rootDir, DIR_FILES);
		}
		
		/// <summary>
		/// Builds an in-memory database that has only a root and no paths. A supplied dbNode is
		/// forced to id 0, so MaxNodeId ends up 0 and the next created node gets id 1.
		/// </summary>
		public static FeederDatabase CreateEmpty(DatabaseNode dbNode = null)
		{			
			FeederDatabase		db		= new FeederDatabase(null);
			DatabaseNode	root	= dbNode ?? new DatabaseNode(ROOT_NODE_ID, "Feeder database");
			root.Id		  = ROOT_NODE_ID;
			root.CDate	  = DateTime.Now;
			root.CreatedBy= BaseNode.CurrentUser();
			db.Nodes.Add(root);
			
			foreach ( BaseNode node in db.Nodes )
			{
				node.Db = db;
				node.CalcErrorCount();
			}				
			db.MaxNodeId = db.Nodes.Count==0 ? ROOT_NODE_ID : 
					   (from o in db.Nodes select o.Id).Max();			
			return db;
		}	
		
		/// <summary>
		/// Unlike CreateEmpty, it sets no Db links or error counts. The instance only serves to
		/// write dir/feeders.telarmdb, creating dir first if needed.
		/// </summary>
		public static void CreateEmptyAndSave(string dir, DatabaseNode dbNode = null)
		{
			FeederDatabase		db		= new FeederDatabase(dir);
			DatabaseNode	root	= dbNode ?? new DatabaseNode(ROOT_NODE_ID, "Feeder database");
			root.Id		  = ROOT_NODE_ID;
			root.CDate	  = DateTime.Now;
			root.CreatedBy= BaseNode.CurrentUser();
			db.Nodes.Add(root);

			if ( !Directory.Exists(dir) ) Directory.CreateDirectory(dir);
			db.Save();
		}

		/// <summary>
		/// Numbers each node's children 1..n in GetChilds order, depth first, down the whole
		/// subtree.
		/// </summary>
		private static void SetNodePosition(BaseNode parent)
		{
			if ( parent==null ) return;
			BaseNode[] childs = parent.GetChilds(false);
			if ( childs!=null )
				for ( int i=0; i<childs.Length; i++ )
				{
					BaseNode node = childs[i];
					node.Position = i + 1;
					SetNodePosition(node);
				}
		}
		
		public static FeederDatabase Load(string dir)
		{
			string file = GetStorageFilePath(dir);
			// A missing file yields null rather than an exception.
			if ( !File.Exists(file) ) return null;
			
			FeederDatabase db = Helper.DeserializeFromFile<FeederDatabase>(file);
			db.SetRootDir(dir);			
			// The Db back-references are assigned here, after deserialization, before error counts
			// are computed.
			foreach ( BaseNode node in db.Nodes )
			{
				node.Db = db;
				node.CalcErrorCount();
			}			
			
			db.MaxNodeId = db.Nodes.Count==0 ? ROOT_NODE_ID : 
					   (from o in db.Nodes select o.Id).Max();
			// Files saved at version 1.0 or lower get positions rebuilt from the root down. A
			// "1.2" file skips this.
			if ( db.Version <= new Version("1.0") )
				FeederDatabase.SetNodePosition(db.GetRootNode());
			return db;
		}

		/// <summary>
		/// Placeholder for a directory with no database file. The root is a NotFoundDatabaseNode
		/// named after the last path segment (for example, "C:\data\north" gives "north"). Nothing
		/// is read or written.
		/// </summary>
		public static FeederDatabase LoadNotExisting(string dir)
		{
			FeederDatabase db = new FeederDatabase(dir);			
			NotFoundDatabaseNode root = new NotFoundDatabaseNode(ROOT_NODE_ID, Path.GetFileName(dir));
			root.Id = ROOT_NODE_ID;
			db.Nodes.Add(root);
			db.Nodes.ForEach(o => o.Db = db);
			db.MaxNodeId = ROOT_NODE_ID;			
			return db;
		}

		public void Save()
		{
			// Stamps the current version, so a file loaded from an older version is saved as 1.2.
			VersionStr = VER;
			Helper.Serialize(this, StorageFilePath);
		}

		private void CreateNode(BaseNode node, BaseNode parent, bool createDir, string namePattern=null)
		{
			// Increments MaxNodeId, so ids handed out in one session never repeat, even after
			// deletes.
			node.Id			= MaxNodeId = MaxNodeId + 1;			
			node.ParentId	= parent == null ? (int?)null : parent.Id;
			node.Name		= GetUniqueName(Helper.IsEmpty(namePattern) ? node.Name : namePattern, parent);
			node.Db			= this;
			node.CDate		= DateTime.Now;
			node.CreatedBy	= BaseNode.CurrentUser();
			if ( createDir ) node.CreateDir();
			// The node is not added to Nodes here, so it is not counted among its own siblings.
			// With three existing children it gets Position 4.
			if ( parent!=null )
			{
				var siblings = parent.GetChilds(false);
				if ( siblings == null )
					node.Position = 1;
				else
					node.Position = siblings.Length + 1;
			}
		}


        /// <summary>
        /// создание ноды в форме базы данных
        /// </summary>
        /// <param name="node"></param>
        /// <param name="parent"></param>
        public void AddExistingNode(BaseNode node, BaseNode parent)
		{
            // Unlike CreateNode, this adds the node to the list itself and sets no Position or
            // creation data. parent must be non-null, because parent.Db is dereferenced.
            node.Id = MaxNodeId = MaxNodeId + 1;
            node.ParentId = parent == null ? (int?)null : parent.Id;
            node.Name = GetUniqueName(node.Name, parent);
            node.Db = this;
            parent.Db.Nodes.Add(node);
        }

		public BaseNode GetParentNode(BaseNode node)
		{
			if ( node==null ) return null;
			if ( !node.ParentId.HasValue ) return null;
			BaseNode parent = Nodes.Where(o => o.Id==node.ParentId).FirstOrDefault();
			return parent;
		}

		/// <summary>
		/// A null parent gives an empty array, and a node listing itself as its parent is excluded.
		/// In recursive mode the direct children come first, then each child's descendants: A with
		/// children B and C, where B holds D, gives [B, C, D].
		/// </summary>
		public BaseNode[] GetChilds(BaseNode parent, bool recursive=false)
		{
			List<BaseNode> nodes = null;
			if ( parent==null ) nodes = new List<BaseNode>();
			else nodes = Nodes.Where(o => (o.ParentId==parent.Id && o.Id!=parent.Id)).ToList();
			
			if ( recursive )
			{
				List<BaseNode> childs = new List<BaseNode>();
				foreach ( BaseNode o in nodes ) 
					childs.AddRange(GetChilds(o, recursive));
				if ( childs.Count>0 ) nodes.AddRange(childs);				
			}
			return nodes.ToArray();
		}
		
		public string GetUniqueName(string namePattern, BaseNode parent, int maxTry=100)
		{
			string name = namePattern;
			// Compared without regard to case. Candidates are the pattern, then "pattern (1)",
			// "pattern (2)" and so on. With "Feeder" and "feeder (1)" taken, the result is "Feeder
			// (2)". After maxTry-1 attempts the last candidate is returned even if it is taken.
			string[] exists = GetChilds(parent).Select(o => o.Name.ToLower()).ToArray();
			for ( int i = 1; i < maxTry; i++ )
			{
				if ( !exists.Contains(name.ToLower()) ) break;
				name = Helper.Fill("{0} ({1})", namePattern, i);
			}
			return name;
		}
		
		public static bool CanContainsFolder(BaseNode parent)
		{
			return parent is DatabaseNode || parent is FolderNode;
		}

		public static bool CanContainsFeeder(BaseNode parent)
		{
			return parent is DatabaseNode || parent is FolderNode;
		}

		public static bool CanContainsRecloser(BaseNode parent)
		{
			return parent is FeederNode;
		}

		public static bool CanContainsDocument(BaseNode parent)
		{
			return parent is DatabaseNode || parent is FolderNode || parent is FeederNode;
		}

		/// <summary>
		/// Node types not listed here, and a DatabaseNode as child, are refused.
		/// </summary>
		public static bool CanContains(BaseNode parent, BaseNode node)
		{
			if ( node is DatabaseNode ) return false; // db can't be child
			if ( node is FolderNode ) return CanContainsFolder(parent);
			if ( node is FeederNode ) return CanContainsFeeder(parent);
			if ( node is RecloserNode ) return CanContainsRecloser(parent);
			if ( node is FileNode ) return CanContainsDocument(parent);			
			return false;
		}

		public static bool CanRename(BaseNode node)
		{
			return node != null && !(node is NotFoundDatabaseNode);
		}

		public static bool CanDelete(BaseNode node)
		{
			return node != null;
		}
		
		public static bool CanCopy(BaseNode node)
		{			
			if ( node==null || node is DatabaseNode || node is NotFoundDatabaseNode ) return false;
			return true;
		}

		public static bool CanCut(BaseNode node)
		{			
			return node is FolderNode || node is FileNode || node is FeederNode || node is RecloserNode;
		}			
		
		public static bool CanExport(BaseNode node)
		{
			bool b = node is DatabaseNode || node is FeederNode || node is FolderNode || node is RecloserNode;
			return b;
		}

		public static bool CanImportInto(BaseNode node)
		{
			// A null target is accepted.
			bool b = node == null || node is DatabaseNode || node is FolderNode || node is FeederNode;
			return b;
		}

		#endregion functions

		#region create, add and archive node
		
		public FolderNode NewFolder(string namePattern, BaseNode parent)
		{
			// A null parent also throws, since the type tests fail on null.
			if ( !CanContainsFolder(parent) )
				throw new Exception(Helper.Fill("'{0}' can not contain folders", parent));		
			FolderNode node = new FolderNode();
			CreateNode(node, parent, false, namePattern);
			return node;
		}

		public FolderNode NewFolder(FolderNode src, BaseNode parent)
		{
			if ( !CanContainsFolder(parent) )
				throw new Exception(Helper.Fill("'{0}' can't contains folders", parent));
			// The clone gets a new id, its parent and a unique name based on its own name.
			FolderNode node = src.Clone();
			CreateNode(node, parent, false);			
			return node;
		}

		public FileNode NewDocument(string name, BaseNode parent, string ext=".doc", string srcPath=null)
		{
			if ( !CanContainsDocument(parent) )			
				throw new Exception(Helper.Fill("'{0}' can't contains documents", parent));			
			// An extension such as "docx" becomes ".docx".
			if ( !ext.StartsWith(".") ) ext = Helper.Fill(".{0}", ext);
			
			FileNode node  = new FileNode();
			CreateNode(node, parent, true, name);
						
			node.Ext	   = ext;
			string linkfile = node.GetLinkedFilePath(false);			
			FileInfo info  = null;
			// Without srcPath an empty file is created. Otherwise srcPath is copied, and File.Copy
			// throws if the target already exists.
			if ( Helper.IsEmpty(srcPath) )
			{
				info  = new FileInfo(linkfile);
				info.Create().Close();
			}
			else
			{
				File.Copy(srcPath, linkfile);
				info = new FileInfo(linkfile);
			}			
			return node;
		}
		
		/// <summary>
		/// new file without creating and saving
		/// </summary>
		/// <param name="name"></param>
		/// <param name="parent"></param>
		/// <returns></returns>
		public FileNode NewOrphanDocument(string name, BaseNode parent)
		{
			// Creates neither a directory nor a file, and always uses ".doc".
			if ( !CanContainsDocument(parent) )
				throw new Exception(Helper.Fill("'{0}' can't contains documents", parent));

			FileNode node = new FileNode();
			CreateNode(node, parent, false, name);
			node.Ext = ".doc";
			return node;
		}

		public FeederNode NewFeeder(FeederNode src, BaseNode parent)
		{
			if ( !CanContainsFeeder(parent) )
				throw new Exception(Helper.Fill("'{0}' can't contains feeder", parent));			
			FeederNode node = src.Clone();
			CreateNode(node, parent, false);
			return node;
		}
		
		public RecloserNode NewRecloser(RecloserNode src, FeederNode feeder, bool createDir = true)
		{
			if ( !CanContainsRecloser(feeder) )
				throw new Exception(Helper.Fill("'{0}' can't contains recloser", feeder));
			RecloserNode node = src.Clone();
			CreateNode(node, feeder, createDir);
			return node;			
		}

		#endregion create, add and archive node
		
		#region update nodes
		
		public void UpdateDatabase(DatabaseNode database)
		{
			// These Update* methods copy values onto the stored node with the same id through
			// Assign. When no node matches they do nothing, and UpdateRecloser also does nothing
			// when the stored node is not a RecloserNode.
			BaseNode node = Nodes.FirstOrDefault(o => o.Id==database.Id);
			if ( node != null ) node.Assign(database);
		}
		
		public void UpdateFeeder(FeederNode feeder)
		{
			BaseNode node = Nodes.Where(o => o.Id==feeder.Id).FirstOrDefault();
			if ( node != null ) node.Assign(feeder);
		}
		
		public void UpdateRecloser(RecloserNode recloser)
		{
			RecloserNode node = Nodes.Where(o => o.Id==recloser.Id).FirstOrDefault() as RecloserNode;
			if ( node != null ) node.Assign(recloser);
		}

		#endregion update nodes
		
		#region deleting
		
		public string[] DeleteNode(BaseNode node)
		{
			BaseNode parent = node.GetParent();
			// Takes all descendants, deletes their directories and then the node's own, and
			// removes every collected node from the list by vId.
			BaseNode[] childs = GetChilds(node, true);
			List<string> ids = childs.Select(o => o.vId).ToList();
			foreach ( BaseNode o in childs ) o.DeleteDir();
			node.DeleteDir();
			ids.Add(node.vId);
			Nodes.RemoveAll(o => ids.Contains(o.vId));
			// update positions of parent tree
			if ( parent!=null )
			{
				// The remaining siblings are renumbered 1..n, closing the gap left by the deleted
				// node. The returned array holds the removed vIds, the node's own last.
				var ch = parent.GetChilds(false);
				if ( ch!=null ) for ( int i=0; i<ch.Length; i++ ) ch[i].Position=i+1;
			}
			return ids.ToArray();
		}

		#endregion deleting
		
		public BaseNode GetRootNode()
		{
			if ( Nodes == null ) return null;
			// The first node whose parent lookup gives null.
			return Nodes.FirstOrDefault(o => o.GetParent()==null);
		}

		/// <summary>
		/// For detecting file version </summary>
		public BaseNode GetFirstNonDatabaseNode()
		{
			BaseNode result = GetRootNode();
			// When the root is a DatabaseNode, its first child is returned instead, or null when
			// it has no children.
			if ( result is DatabaseNode )
			{
				BaseNode[] childs = result.GetChilds(false);
				if ( Helper.IsEmpty(childs) ) return null;
				result = childs[0];
			}
			return result;			
		}
		
	}
}

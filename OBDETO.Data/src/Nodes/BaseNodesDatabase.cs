/*
 * Declares two contracts over a tree of BaseNode items: INodeDatabase reads the tree (root,
 * parent, children), and IFeederDatabase creates, updates, deletes and saves nodes. Directory path
 * properties carry XmlIgnore, so XML serialization skips them.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace OBDETO.Data.Nodes
{
	public interface INodeDatabase
	{
		string Id { get; }
		List<BaseNode> Nodes { get; }
		[XmlIgnore]
		string FilesDirPath { get; }

		BaseNode GetParentNode(BaseNode node);
		BaseNode[] GetChilds(BaseNode parent, bool recursive = false);
		BaseNode GetRootNode();
	}

	public interface IFeederDatabase
	{
		[XmlIgnore]
		string RootDir { get; }
		int MaxNodeId { get; }

		void Save();

		string[] DeleteNode(BaseNode node);

		/// <summary>
		/// Without an ext argument a new document gets ".doc", and srcPath stays null unless one is
		/// passed.
		/// </summary>
		FileNode NewDocument(string name, BaseNode parent, string ext = ".doc", string srcPath = null);
		FolderNode NewFolder(string namePattern, BaseNode parent);
		FolderNode NewFolder(FolderNode src, BaseNode parent);

		RecloserNode NewRecloser(RecloserNode src, FeederNode parent, bool createDir = true);
		FeederNode NewFeeder(FeederNode src, BaseNode parent);

		void UpdateRecloser(RecloserNode recloser);
		void UpdateFeeder(FeederNode feeder);
		void UpdateDatabase(DatabaseNode database);

		void AddExistingNode(BaseNode node, BaseNode parent);

		string GetUniqueName(string namePattern, BaseNode parent, int maxTry = 100);
	}
}

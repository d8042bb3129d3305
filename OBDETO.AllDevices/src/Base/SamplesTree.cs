using CYDENOR.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using MellaVan.Data;
using MellaVan.Data.DAL;
using OBDETO.Localization;

namespace OBDETO.AllDevices.Base
{
	/// <summary>
	/// Базовый класс иерархического списка смамплов
	/// </summary>
	public abstract class SamplesTree
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		protected SamplesTree(eLangs lang) 
		{
			// Setting the property here runs the name refresh, but the node list is still null at
			// this point, so nothing is visited.
			Lang = lang;
			fNodes = new List<SamplesTreeNode>();
		}

		#region [Properties]

		/// <summary>
		/// Upper limit on a node name's length, checked by ValidateName.
		/// </summary>
		private const int NAME_MAX_LEN = 50;

		private List<SamplesTreeNode> fNodes;

		/// <summary>
		/// ссылка на вершины дерева, корень отсутствует
		/// </summary>
		public IEnumerable<SamplesTreeNode> Nodes
		{ get { return (fNodes); } }

		/// <summary>
		/// Скопированная вершина
		/// </summary>
		public SamplesTreeNode ClipboardNode { get; set; }

		private eLangs? fLang;
		/// <summary>
		/// Язык
		/// </summary>
		[XmlIgnore]
		public eLangs Lang
		{
			// An unset language reads as the enum's zero value.
			get { return (fLang ?? 0); }
			set
			{
				// Names are refreshed only on a real change; assigning the same language again is
				// a no-op.
				if (fLang != value)
				{
					fLang = value;
					if (fNodes != null)
						fNodes.ForEach(o => o.ActualizeNodeName(value)); 
				}
			}
		}

		#endregion

		#region [Methods]

		/// <summary>
		/// Новый идентификатор
		/// </summary>
		static public string NewId()
		{
			// Ids are lowercase GUID strings, and lookups compare them with ==, so case must stay
			// consistent.
			return (Guid.NewGuid().ToString().ToLower());
		}

		/// <summary>
		/// Получить родителя
		/// </summary>
		public SamplesTreeNode GetParent(string parentId)
		{
			if (parentId == null)
				return (null);

			// This is a linear scan of every node, so each parent lookup costs O(n).
			var result = (from o in Nodes where o.Id == parentId select o).FirstOrDefault();
			return (result);
		}

		/// <summary>
		/// Получить родителя
		/// </summary>
		public SamplesTreeNode GetParent(SamplesTreeNode node)
		{
			if (node == null)
				return (null);
			return (GetParent(node.ParentId));
		}

		/// <summary>
		/// Возвращает список родителей
		/// </summary>
		/// <param name="node">для кого возвращем</param>
		/// <returns>родители</returns>
		public List<SamplesTreeNode> GetParents(SamplesTreeNode node)
		{
			List<SamplesTreeNode> result = new List<SamplesTreeNode>();
			SamplesTreeNode curNode = GetParent(node);
			while (curNode != null)
			{
				result.Add(curNode);
				curNode = GetParent(curNode);
			}
			return (result);
		}

		/// <summary>
		/// Рассчитать вложенность
		/// </summary>
		public int GetLevel(SamplesTreeNode node)
		{
			if (node == null)
				throw new ArgumentNullException("node");
			return (GetParents(node).Count);
		}

		/// <summary>
		/// Получить дочернии вершины
		/// </summary>
		/// <param name="parent">родитель, если null, то будут получены вершины первого уровня</param>
		/// <param name="recursive">рекурсивный спуск</param>
		/// <returns>масив</returns>
		public SamplesTreeNode[] GetChilds(SamplesTreeNode parent, bool recursive = false)
		{
			List<SamplesTreeNode> result = null;
			if (parent == null)
			{
				// Top-level nodes are the ones whose ParentId is empty, not a reference to some
				// root node.
				result = (from o in Nodes where o.ParentId.IsEmpty() select o).ToList();
			}
			else
			{
				// A node whose ParentId equals its own Id is excluded, so it is never returned as
				// its own child.
				result = (from o in Nodes where o.ParentId == parent.Id && o.Id != parent.Id select o).ToList();
			}
			if (recursive)
			{
				List<SamplesTreeNode> temp = new List<SamplesTreeNode>();
				foreach (var childNode in result)
				{
					// Depth-first collection: direct children come first, then all deeper
					// descendants appended after them.
					temp.AddRange(GetChilds(childNode, recursive));
				}
				if (temp.Count > 0)
					result.AddRange(temp);
			}
			return (result.ToArray());
		}

		#region [Samples Managment]

		/// <summary>
		/// Можно ли выбранной вершине добавить папку
		/// </summary>
		/// <param name="parent">вершина, может быть null</param>
		/// <returns>да/нет</returns>
		public virtual bool CanContainsFolder(SamplesTreeNode parent)
		{
			return (parent == null || parent is SamplesFolder);
		}

		/// <summary>
		/// Можно ли выбранной вершине добавить семпл
		/// </summary>
		/// <param name="parent">вершина, может быть null</param>
		/// <returns>да/нет</returns>
		public virtual bool CanContainsSample(SamplesTreeNode parent)
		{
			return (parent is SamplesFolder || parent == null);
		}

		/// <summary>
		/// Можно ли редактировать
		/// </summary>
		/// <param name="node">рту вершина</param>
		/// <returns>да/нет</returns>
		public bool CanEdit(SamplesTreeNode node)
		{
			// Nodes that are already being edited (EditValue set) cannot start another edit.
			bool result = node != null && !(node is SamplesRoot) && !node.ReadOnly && node.EditValue == null;
			return (result);
		}

		/// <summary>
		/// Можно ли удалить
		/// </summary>
		/// <param name="node">вершина</param>
		/// <returns>да/нет</returns>
		public bool CanDelete(SamplesTreeNode node)
		{
			bool result = node != null && !(node is SamplesRoot) && !node.ReadOnly;
			return (result);
		}

		/// <summary>
		/// Можно копировать
		/// </summary>
		public bool CanCopy(SamplesTreeNode node)
		{
			bool result = node != null && !(node is SamplesRoot);
			return (result);
		}

		/// <summary>
		/// Можно вырезать
		/// </summary>
		public bool CanCut(SamplesTreeNode node)
		{
			// Cutting the node already on the clipboard is refused.
			bool result = node != null && !(node is SamplesRoot) && !node.ReadOnly && node != ClipboardNode;
			return (result);
		}

		/// <summary>
		/// Можно экспортировать
		/// </summary>
		public bool CanExport(SamplesTreeNode node)
		{
			bool result = node != null && !node.IsEmpty;
			return (result);
		}

		/// <summary>
		/// Можно импортировать в указанную
		/// </summary>
		public bool CanImportInto(SamplesTreeNode node)
		{
			bool result = (node == null || node is SamplesFolder || node is SamplesRoot);
			return (result);
		}

		/// <summary>
		/// Можно вставить
		/// </summary>
		public bool CanPaste(SamplesTreeNode to)
		{
			SamplesTreeNode toCopy = ClipboardNode;
			if (toCopy == null)
				return (false);

			if (to != null)
			{
				// недопустимо вставлять в потомка!
				SamplesTreeNode parent = to;
				// Walks up from the target to the top; pasting a node into itself or one of its
				// descendants would create a cycle.
				do
				{
					parent = GetParent(parent);
					if (toCopy == parent)
						return (false);
				}
				while (parent != null);
			}

			// Pasting next to a same-kind node (into that node's parent) takes priority over
			// pasting into the target itself.
			bool result = CanPasteToParent(to);
			if (result) return (true);


			result = CanContains(to, toCopy);
			return (result);
		}

		/// <summary>
		/// Получить имя, которого нет в указанном родителе
		/// </summary>
		/// <param name="namePattern">шаблон</param>
		/// <param name="parent">куда вставить</param>
		/// <param name="maxTry">сколько попыток надо сделать, чтобы найти уникальное</param>
		/// <returns></returns>
		public string GetUniqueName(string namePattern, SamplesTreeNode parent, int maxTry = 100)
		{
			string result = namePattern;
			// Existing names are compared case-insensitively, in the current language, falling
			// back to any non-empty translation.
			string[] childs = ((from o in GetChilds(parent, false) where o.Name != null && o.Name.IsNotEmpty select (o.Name.GetByLang(Lang, false) ?? o.Name.GetFirstNonEmpty()).ToLower()).ToArray());
			// Tries "pattern", then "pattern (1)", "pattern (2)" and so on, e.g. "Folder (2)" if
			// "Folder" and "Folder (1)" exist. After maxTry-1 attempts the last candidate is
			// returned even if it is taken.
			for (int i = 1; i < maxTry; i++)
			{
				if (!childs.Contains(result.ToLower()))
					break;
				result = Helper.Fill("{0} ({1})", namePattern, i);
			}
			return (result);
		}

		/// <summary>
		/// Создать вершину
		/// </summary>
		protected void CreateNode(SamplesTreeNode node, SamplesTreeNode parent, string namePattern = null)
		{
			// Always gives a fresh Id, so clones never share an Id with their source.
			node.Id = NewId();
			node.ParentId = parent != null ? parent.Id : null;

			// With no pattern given, the node's current name in the active language is used as the
			// base.
			var np = Helper.IsEmpty(namePattern) ? node.Name.GetByLang(Lang, false) : namePattern;
			string guName = GetUniqueName(np, parent, 100);
			if (node.Name == null)
				node.Name = new Translation(guName, Lang);
			else
				node.Name.SetText(guName, Lang);

			// Must run after the text is set, so that the displayed name reflects the unique name.
			node.ActualizeNodeName(Lang);
		}

		/// <summary>
		/// Вставить иерархию
		/// </summary>
		/// <param name="to">куда вставить</param>
		/// <returns>ссыль на корень вставленной иерархии</returns>
		public SamplesTreeNode PasteNode(SamplesTreeNode to)
		{
			if (!CanPaste(to))
				throw new Exception(Helper.Fill(T.CantPaste_0_into_1.Get(), ClipboardNode, to));

			SamplesTreeNode realParent = to;
			// When the target itself cannot take the clipboard node but a sibling position can,
			// the copy goes into the target's parent.
			if (!CanPasteTo(to) && CanPasteToParent(to))
			{
				realParent = GetParent(to);
			}

			SamplesTreeNode result = CopyNode(ClipboardNode, realParent);
			return (result);
		}

		/// <summary>
		/// Удалить вершину
		/// </summary>
		/// <param name="node">вершина</param>
		public void DeleteNode(SamplesTreeNode node)
		{
			if (node == null)
				return;

			// получим все дочерние
			var childs = GetChilds(node, true);
			List<string> ids = childs.Select(o => o.Id).ToList();
			ids.Add(node.Id);

			// The node and all its descendants are removed in one pass, so no orphans are left
			// behind.
			fNodes.RemoveAll(o => ids.Contains(o.Id));
		}

		#endregion

		#region [Create node]

		/// <summary>
		/// Новая папка в дереве
		/// </summary>
		/// <param name="namePattern">имеет ли папка имя (если пустое, то имя будет сформировано автоматически) и какое</param>
		/// <param name="parent">родитель</param>
		/// <returns>новая папка</returns>
		public SamplesFolder NewFolder(string namePattern, SamplesTreeNode parent)
		{
			if (!CanContainsFolder(parent))
				throw new Exception(Helper.Fill(T._0_can_not_contains_folders.Get(Lang, false), parent));

			var result = new SamplesFolder();
			CreateNode(result, parent, namePattern);
			return (result);
		}

		/// <summary>
		/// Создает копию указанной папки с новым именем
		/// </summary>
		/// <param name="src">источник</param>
		/// <param name="parent">куда вставить</param>
		/// <returns>новая папка</returns>
		public SamplesFolder NewFolder(SamplesFolder src, SamplesTreeNode parent)
		{
			if (!CanContainsFolder(parent))
				throw new Exception(Helper.Fill(T._0_can_not_contains_folders.Get(Lang, false), parent));

			var result = src.Clone2();
			CreateNode(result, parent, null);
			return (result);
		}

		/// <summary>
		/// Прокопировать дочернии вершины
		/// </summary>
		protected void CopyChilds(SamplesTreeNode src, SamplesTreeNode result)
		{
			// Only direct children are read here; deeper levels are handled because CopyNode calls
			// back into CopyChilds.
			var srcChilds = GetChilds(src, false);
			if (srcChilds != null && srcChilds.Length > 0)
			{
				foreach (var srcChild in srcChilds)
				{
					var child = CopyNode(srcChild, result);
					if (child != null)
						fNodes.Add(child);
				}
			}
		} 

		#endregion

		/// <summary>
		/// Добавить вершину
		/// </summary>
		public void AddNode(SamplesTreeNode node)
		{
			if (node == null)
				return;
			if (fNodes == null)
				fNodes = new List<SamplesTreeNode>();
			fNodes.Add(node);
		}

		/// <summary>
		/// Внутрений метод, предназначенный для генерации новых идентификаторов дерева вершин
		/// </summary>
		/// <param name="nodes">список вершин</param>
		/// <param name="parent">родитель, к которому нужно добавить, если не будет указан - вершины нгомера хоть и будут иметь новые номера - останутся исходными родителями (например при импорте)</param>
		internal static void RegenerateIds(IEnumerable<SamplesTreeNode> nodes, SamplesTreeNode parent)
		{
			Dictionary<string, string> idMap = new Dictionary<string, string>();
			foreach (var node in nodes)
			{
				string newId = NewId();
				// Add throws if two imported nodes share an Id.
				idMap.Add(node.Id, newId);
				node.Id = newId;
			}
			foreach (var node in nodes)
			{
				// Parent links inside the imported set are remapped to the new Ids. A link
				// pointing to the given parent is kept as it is.
				if (!node.ParentId.IsEmpty())
				{
					if (parent == null || node.ParentId != parent.Id)
						node.ParentId = idMap[node.ParentId];
				}
				else
				{
					// Top-level imported nodes are attached under the given parent, or stay
					// top-level when no parent is given.
					if (parent != null)
						node.ParentId = parent.Id;
				}
			}
		}

		/// <summary>
		/// Импортирует указаннные вершины в текущие
		/// </summary>
		/// <param name="nodesToImport">что импортируем</param>
		/// <param name="parent">родитель</param>
		public void ImportNodes(IEnumerable<SamplesTreeNode> nodesToImport, SamplesTreeNode parent)
		{
			// Ids are regenerated before the nodes are added, so imported nodes cannot clash with
			// existing ones.
			RegenerateIds(nodesToImport, parent);
			if (fNodes == null)
				fNodes = new List<SamplesTreeNode>();
			fNodes.AddRange(nodesToImport);
		}

		/// <summary>
		/// Возвращает ошибку не уникального имени для указанного родителя или null, если все нормально
		/// </summary>
		/// <param name="parent">кто родитель</param>
		/// <param name="curNodeId">текущая вершина, может быть равной нулю</param>
		/// <param name="newName">новое имя</param>
		/// <param name="series">линейка</param>
		/// <param name="lang">язык</param>
		/// <returns>строку ошибки или нулл</returns>
		private string GetNonUniqueNameError(SamplesTreeNode parent, string curNodeId, string newName, eDevSeries? series, eLangs lang)
		{
			// Names are not checked for uniqueness at the top level.
			if (parent == null)
				return (null);

			var childs = GetChilds(parent);
			// Duplicates count only among siblings with the same device series, compared
			// case-insensitively and ignoring the node being renamed.
			var result = childs.FirstOrDefault(o => o.Id != curNodeId && !o.Name.GetByLang(lang, false).IsEmpty() && Helper.StrCmpI(o.Name.GetByLang(lang, false), newName) && o.DevSeries == series);
			if (result != null)
			{
				var msg = Helper.Fill(T.NonUniqueNameErr.Get(lang, false), parent);
				return (msg);
			}
			return (null);
		}

		/// <summary>
		/// Возвращает ошибку в названии или null, если все нормально
		/// </summary>
		/// <param name="newName">новое имя</param>
		/// <param name="nodeId">тукущая вершина, может быть номером не создана еще</param>
		/// <param name="parentId">родитель вершины</param>
		/// <param name="series">линейка</param>
		/// <returns>название или нулл</returns>
		public string ValidateName(string newName, string nodeId, string parentId, eDevSeries? series)
		{
			if (newName.IsEmpty())
				return (T.S89.Get(Lang, false));
			if (newName.Length > NAME_MAX_LEN)
				return (Helper.Fill(T.S90.Get(Lang, false), NAME_MAX_LEN));

			var parent = GetParent(parentId);
			// An unknown or null parentId skips the uniqueness check; only the empty and length
			// checks apply.
			if (parent != null)
			{
				var msg = GetNonUniqueNameError(parent, nodeId, newName, series, Lang);
				return (msg);
			}

			return (null);
		}

		#region [Load/Save]

		/// <summary>
		/// Получить все вершины указанного типа
		/// </summary>
		public T[] GetAll< T>()
			where T : SamplesTreeNode
		{
			return (Nodes.Where(o => o is T).Select(o => (T)o).ToArray());
		}

		/// <summary>
		/// Сохраняет файл семплов
		/// </summary>
		public void Save(string path, bool editableOnly = false)
		{
			// нужно создать каталог, если его нет
			FileInfo fi = new FileInfo(path);
			// Creates the missing target directory so that serialization does not fail on the
			// path.
			if (!fi.Directory.Exists)
				fi.Directory.Create();

			// The synthetic root added by Load is never written to the file.
			var nodes = fNodes.Where(o => !(o is SamplesRoot)).ToList();

			if (editableOnly)
				nodes = nodes.Where(o => !o.ReadOnly).ToList();

			Helper.Serialize(nodes, path);
		}

		/// <summary>
		/// Загружает дерево семплов
		/// </summary>
		public void Load(string path, Translation rootName = null)
		{
			var nodes =  Helper.DeserializeFromFile<List<SamplesTreeNode>>(path);
			// A missing or unreadable result is treated as an empty tree.
			if (nodes == null)
				nodes = new List<SamplesTreeNode>();
			foreach (var node in nodes)
			{
				node.ActualizeNodeName(Lang);
				if (node is UDDG.UDDGSample)
				{
					// UDDG samples saved without a device series default to MC1 on load.
					if (node.DevSeries == null)
						node.DevSeries = eDevSeries.MC1;
				}
			}
			SamplesRoot oRoot;
			if (rootName != null)
			{
				// With a root name given, a root node is created and all top-level nodes are moved
				// under it, so the root becomes the only top-level node.
				oRoot = SamplesRoot.Create(rootName, this.Lang);
				foreach (SamplesTreeNode o in nodes)
					if (Helper.IsEmpty(o.ParentId)) o.ParentId = oRoot.Id;
				nodes.Insert(0, oRoot);
			}

			// Replaces the whole node list; the previous content is discarded.
			fNodes = nodes;
		}

		#endregion

		#region [Paste/Drop/Load/Save behaviors]

		/// <summary>
		/// Можно ли вставить в указанную папку
		/// </summary>
		/// <param name="parent">куда вставить</param>
		/// <param name="node">текущая нода</param>
		/// <returns>да/нет</returns>
		protected abstract bool CanContains(SamplesTreeNode parent, SamplesTreeNode node);

		/// <summary>
		/// Делает копию вершины, вставляет в указанную папку (при необходимости меняет родителя), если то папка - делает копию всех детей
		/// </summary>
		/// <param name="src">копируемая нода</param>
		/// <param name="to">куда вставить нода</param>
		/// <returns></returns>
		protected abstract SamplesTreeNode CopyNode(SamplesTreeNode src, SamplesTreeNode to);

		public abstract bool IsSample(SamplesTreeNode node);

		/// <summary>
		/// Можно создавать папку в данном контексте?
		/// </summary>
		public abstract bool CanCreateFolder(SamplesTreeNode selectedNode);

		/// <summary>
		/// Можно создавать семпл в данном контексте?
		/// </summary>
		public abstract bool CanCreateSample(SamplesTreeNode selectedNode);

		/// <summary>
		/// Новый семпл
		/// </summary>
		public abstract SamplesTreeNode NewSample(string namePattern, SamplesFolder parent);

		/// <summary>
		/// Ищет каталог "Job Designs"
		/// </summary>
		public abstract bool IsMySamplesFolder(SamplesTreeNode node);

		/// <summary>
		/// Можно ли вставить в указанную вершину?
		/// </summary>
		public abstract bool CanPasteTo(SamplesTreeNode to);

		/// <summary>
		/// Можно ли в родителя для указанной ноды (если указанная нода не наследник, то берем родителя)?
		/// </summary>
		protected abstract bool CanPasteToParent(SamplesTreeNode to);

		#endregion

		#endregion
	}
}

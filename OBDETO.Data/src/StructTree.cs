/*
 * Builds an in-memory tree of structure nodes for one device series from the Metabase, indexes it,
 * and evaluates node bindings against current settings. Create fills Nodes and calls PrepareNodes.
 * PrepareNodes stamps each node with the tree Id, builds the lookups by id, full path and parent,
 * then runs CalcDependencies. CalcDependencies resolves every member referenced by conditions,
 * hardcode expressions and min/max functions through GetRefNode, which caches each owner/member
 * pair and records the owner as a dependent of the resolved node. The Calc methods then walk
 * condition groups and function arguments, reading referenced values from ICMSettings. ToXml dumps
 * the nodes and all these caches for several trees into one file.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.Dto;
using MellaVan.Data.DAL;
using OBDETO.Localization;

namespace OBDETO.Data
{
	/// <summary>
	/// Sealed, with a protected constructor, so instances come only from the static Create methods.
	/// </summary>
	public sealed class StructTree
	{
		/// <summary>
		/// Node lookup by NodeId. GetParent uses the indexer directly, so a ParentNodeId that is
		/// missing from Nodes makes GetParent throw KeyNotFoundException.
		/// </summary>
		private readonly Dictionary<int, StructTreeNode> NodeId_x_Node;
		/// <summary>
		/// Children of each parent NodeId, in the order they appear in Nodes. Leaf nodes have no
		/// entry, which GetChilds reports as an exception or as null.
		/// </summary>
		private readonly Dictionary<int, List<StructTreeNode>> ParentNodeId_x_ChildNodes;
		/// <summary>
		/// Lookup by FullPath. Dictionary.Add in PrepareNodes throws on a repeated path, so full
		/// paths, like NodeIds, must be unique within one tree.
		/// </summary>
		private readonly Dictionary<string, StructTreeNode> NodesHash;
		/// <summary>
		/// For each owner NodeId, the map from member Id to the node that GetRefNode resolved for
		/// it. Only successful resolutions are stored.
		/// </summary>
		private readonly Dictionary<int, Dictionary<int, StructTreeNode>> RefNodeCache;
		/// <summary>
		/// For each referenced node, the owner nodes whose conditions or functions point at it.
		/// GetNodeDependencies returns these lists.
		/// </summary>
		private readonly Dictionary<StructTreeNode, List<StructTreeNode>> Dependencies;
		/// <summary>
		/// Node/condition-group keys that CacheNodeRefs has already walked, so a group shared
		/// between bindings is visited once per node.
		/// </summary>
		private readonly HashSet<int> CachedRefKeys;
		/// <summary>
		/// For each member Id, every node in the tree created from that member. GetRefNode fills
		/// this lazily the first time a member is resolved outside its own struct.
		/// </summary>
		private readonly Dictionary<int, StructTreeNode[]> MemberId_x_Nodes;

		protected StructTree()
		{
			// The creation time in ticks is the tree identity that PrepareNodes writes into each
			// node and CheckIsMyNode compares against.
			this.Id = DateTime.Now.Ticks;
			this.RefNodeCache = new Dictionary<int, Dictionary<int, StructTreeNode>>();
			this.Dependencies = new Dictionary<StructTreeNode, List<StructTreeNode>>();
			this.NodeId_x_Node = new Dictionary<int, StructTreeNode>();
			this.ParentNodeId_x_ChildNodes = new Dictionary<int, List<StructTreeNode>>();
			this.CachedRefKeys = new HashSet<int>();
			this.NodesHash = new Dictionary<string, StructTreeNode>();
			this.MemberId_x_Nodes=new Dictionary<int, StructTreeNode[]>();
		}

		/// <summary>
		/// Идентификатор дерева
		/// </summary>
		public long Id { get; private set; }

		/// <summary>
		/// Серия устройства
		/// </summary>
		public eDevSeries DevSeries { get; private set; }

		/// <summary>
		/// Alias структуры
		/// </summary>
		public string StructAlias { get; private set; }

		/// <summary>
		/// Узлы дерева
		/// </summary>
		public List<StructTreeNode> Nodes { get; private set; }

		/// <summary>
		/// Must run exactly once, after Nodes is assigned. It fills the lookups before
		/// CalcDependencies because GetRefNode reads ParentNodeId_x_ChildNodes, and GetParent reads
		/// NodeId_x_Node. A second call would throw on duplicate keys.
		/// </summary>
		private void PrepareNodes()
		{
			foreach (var node in this.Nodes)
			{
				node.TreeId = this.Id;

				this.NodesHash.Add(node.FullPath, node);
				this.NodeId_x_Node.Add(node.NodeId, node);
				// Root nodes, which have a null ParentNodeId, are not filed under any parent.
				if (node.ParentNodeId != null)
					this.ParentNodeId_x_ChildNodes.AddItemById(node, node.ParentNodeId.Value);
			}
			this.CalcDependencies();
		}

		/// <summary>
		/// Builds a tree for one system structure. If the Metabase holds an override cache matching
		/// both the device series and the alias, that cache is passed on; otherwise null is passed.
		/// </summary>
		internal static StructTree Create(eSysStructs sysStruct, eDevSeries devSeries, Metabase meta)
		{
			string structAlias = Metabase.GetAlias(sysStruct);
			var tree = new StructTree();
			tree.StructAlias = structAlias;
			tree.DevSeries = devSeries;

			TreeOvrCache cache = meta.OvrCache == null ? null : meta.OvrCache.FirstOrDefault(o => o.DevSeries == devSeries && o.StructAlias == structAlias);

			tree.Nodes = meta.CreateStructTree(sysStruct, devSeries, cache);
			tree.PrepareNodes();
			return tree;
		}

		/// <summary>
		/// Builds one tree from several structures. The tree takes its alias from the first entry,
		/// so the array must be non-empty, and no override cache is used here.
		/// </summary>
		public static StructTree Create(eSysStructs[] sysStructs, eDevSeries devSeries, Metabase meta)
		{
			string structAlias = Metabase.GetAlias(sysStructs[0]);
			var tree = new StructTree();
			tree.StructAlias = structAlias;
			tree.DevSeries = devSeries;
			tree.Nodes = meta.CreateMultiStructTree(sysStructs.Select(o => Metabase.GetAlias(o)).ToArray(), devSeries);
			tree.PrepareNodes();
			return tree;
		}

		//******************* Публичные методы класса **********************//
		/// <summary>
		/// Получить узел по FullPath
		/// </summary>
		public StructTreeNode GetNodeByFullPath(string fullPath)
		{
			// An unknown path yields null instead of throwing.
			StructTreeNode res = null;
			this.NodesHash.TryGetValue(fullPath, out res);
			return res;
		}
		private void CheckIsMyNode(StructTreeNode node)
		{
			// Rejects nodes stamped with another tree's Id. This keeps ids from one tree from
			// being looked up in another tree's tables.
			if (node.TreeId != this.Id)
				throw new Exception(Helper.Fill("Node {0} does not belongs to StructTree {1}", node, this.StructAlias));
		}
		/// <summary>
		/// Получить родительский узел
		/// </summary>
		public StructTreeNode GetParent(StructTreeNode node)
		{
			// A null node or a root node returns null before the ownership check runs.
			if (node == null || node.ParentNodeId == null) return null;
			this.CheckIsMyNode(node);
			return this.NodeId_x_Node[node.ParentNodeId.Value];
		}
		/// <summary>
		/// Получить дочерные узлы
		/// </summary>
		public List<StructTreeNode> GetChilds(StructTreeNode parent, bool throwExp = true)
		{
			this.CheckIsMyNode(parent);
			List<StructTreeNode> list = null;
			// Returns the stored list itself, so a caller that modifies it also changes the index.
			if (this.ParentNodeId_x_ChildNodes.TryGetValue(parent.NodeId, out list)) return list;
			if (throwExp) throw new Exception(Helper.Fill("No childs for node {0}", parent));

			return null;
		}

		/// <summary>
		/// Depth-first collection. It returns the direct children first, then each child's
		/// descendants in child order; a null parent starts from all roots. Example: root R with
		/// children A and B, where A has A1: GetChildsRecursive(R) gives A, B, A1, and
		/// GetChildsRecursive(null) gives R, A, B, A1.
		/// </summary>
		public StructTreeNode[] GetChildsRecursive(StructTreeNode parent)
		{
			List<StructTreeNode> childs = null;
			if (parent == null)
				childs = this.Nodes.Where(o => !o.ParentNodeId.HasValue).ToList();
			else
				childs = new List<StructTreeNode>(this.GetChilds(parent, false) ?? new List<StructTreeNode>());

			var childs2 = new List<StructTreeNode>();

			foreach (var child in childs)
			{
				var childs3 = this.GetChildsRecursive(child);
				if (!Helper.IsEmpty(childs3))
					childs2.AddRange(childs3);
			}

			if (childs2.Count > 0)
				childs.AddRange(childs2);
			return childs.ToArray();
		}

		/// <summary>
		/// Получить узел по ID
		/// </summary>
		public StructTreeNode GetNodeById(int nodeId)
		{
			StructTreeNode node = null;
			this.NodeId_x_Node.TryGetValue(nodeId, out node);
			return node;
		}

		/// <summary>
		/// Looks for the instance of member's struct above the owner. It starts at the owner's
		/// grandparent and checks at most upLevel-1 ancestors; the owner's parent is never checked.
		/// With upLevel 3, as GetRefNode passes, it checks the grandparent and then the
		/// great-grandparent. The first one whose StructTypeId equals member.StructId supplies its
		/// child with the member's Id.
		/// </summary>
		private StructTreeNode GetUplevelRef(StructTreeNode condOwnerNode, StructMember member, int upLevel = 2)
		{
			/*
			Функция ищет ссылочный узел вверх по дереву.
			*/
			var parent = this.GetParent(condOwnerNode);
			if (parent == null) return null;
			for (int i = 1; i < upLevel; i++)
			{
				parent = this.GetParent(parent);
				if (parent == null) break;
				if (parent.StructTypeId == null || parent.StructTypeId != member.StructId || parent.StructTypeId == null) continue;
				else
				{
					var list = this.GetChilds(parent);
					// First throws if that ancestor has no child for the member, and GetChilds
					// throws if the ancestor has no children at all.
					return list.First(o => o.Id == member.Id);
				}
			}
			return null;
		}

		/// <summary>
		/// Получить узел условия
		/// </summary>
		public StructTreeNode GetRefNode(StructTreeNode ownerNode, StructMember member)
		{
			// Finds the node that holds the value of member for bindings owned by ownerNode.
			// Results are cached per owner NodeId and member Id. A null result is not cached, so
			// an unresolved member is searched again on each call.
			StructTreeNode root = null;
			Dictionary<int, StructTreeNode> cacheByMemberId = null;
			if (this.RefNodeCache.TryGetValue(ownerNode.NodeId, out cacheByMemberId))
			{
				if (cacheByMemberId.TryGetValue(member.Id, out root)) return root;
			}
			else
			{
				cacheByMemberId = new Dictionary<int, StructTreeNode>();
				this.RefNodeCache.Add(ownerNode.NodeId, cacheByMemberId);
			}

			// When the member belongs to the owner's own struct, the result is the sibling with
			// that member Id, taken from the parent's children. This path requires the owner to
			// have a parent.
			if (ownerNode.StructId == member.StructId)
				root = this.ParentNodeId_x_ChildNodes[ownerNode.ParentNodeId.Value].FirstOrDefault(o => o.Id == member.Id);
			else
			{
				StructTreeNode[] roots = null;
				// Otherwise every node created from the member is a candidate. The candidate list
				// is memoized per member Id.
				if (!this.MemberId_x_Nodes.TryGetValue(member.Id, out roots))
				{
					roots = this.Nodes.Where(o => o.Id == member.Id).ToArray();
					MemberId_x_Nodes.Add(member.Id, roots);
				}
				// No candidate: returns null without caching the result or recording a dependency.
				if (roots.Length == 0) return null;
				else if (roots.Length == 1)
					root = roots[0];
				else
				{
					// Several instances exist, so the method first looks for the member's struct
					// among the owner's grandparent and great-grandparent.
					root = GetUplevelRef(ownerNode, member, 3);
					if (root == null)
					{
						// Fallback scoring. Each candidate's weight is the index of the first Path
						// segment that differs from the owner's Path, or that the owner's Path
						// lacks, and the highest weight wins. Example: owner a.b.c, candidates
						// a.b.x (weight 2) and a.y (weight 1), so a.b.x wins. A candidate whose
						// whole path matches the start of the owner's path gets no entry. Ties go
						// to the first matching dictionary entry.
						var paths = ownerNode.Path.Split('.');
						var dict = new Dictionary<StructTreeNode, int>();
						foreach (var n in roots)
						{
							var paths2 = n.Path.Split('.');
							for (int i = 0; i < paths2.Length; i++)
							{
								if (i >= paths.Length || paths2[i] != paths[i])
								{
									dict.Add(n, i);
									break;
								}
							}
						}
						if (dict.Count > 0)
						{
							int maxWeight = dict.Values.Max();
							root = dict.First(pair => pair.Value == maxWeight).Key;
						}
						// When no candidate scored, resolution fails with an exception instead of
						// returning null.
						if (root == null) throw new Exception("condOwner.member not found");
					}
				}
			}
			if (root != null)
			{
				//Находим корневой (ближайший к вынесенному узлу) узел

				if (root == ownerNode)
					throw new Exception(Helper.Fill("RefNode loop {0}", ownerNode)); // Костыль. Если RefNode ссылается на себя.

				// Cached only after the self-reference check. Add cannot collide, because the
				// lookup at the top would already have returned for this member.
				cacheByMemberId.Add(member.Id, root);

				List<StructTreeNode> list = null;
				if (!this.Dependencies.TryGetValue(root, out list))
				{
					list = new List<StructTreeNode>();
					this.Dependencies.Add(root, list);
				}
				// Each owner is recorded once per referenced node, even when several of its
				// bindings use the same member.
				if (!list.Contains(ownerNode)) list.Add(ownerNode);
			}
			return root;
		}

		/// <summary>
		/// Рекурсивно заносит в кэш RefNode для условий группы и всех дочерних групп.
		/// </summary>
		private void CacheNodeRefs(StructTreeNode node, CondGroup condGroup)
		{
			if (node == null) return;
			if (condGroup == null) return;
			// Composite key of node and group. For example, node 7 with group 12 gives 7 * 100000
			// + 12 = 700012.
			int key = node.NodeId * 100000 + condGroup.Id;
			if (this.CachedRefKeys.Contains(key)) return;
			this.CachedRefKeys.Add(key);

			// Conditions take priority. A group that has both conditions and child groups only has
			// its conditions walked, matching GetNodeRefs and CalcCondGroupVal.
			if (condGroup.Conditions != null)
			{
				foreach (Cond cond in condGroup.Conditions)
					this.GetRefNode(node, cond.Member);
			}
			else if (condGroup.Childs != null)
			{
				foreach (var childGrp in condGroup.Childs)
					this.CacheNodeRefs(node, childGrp);
			}
		}

		/// <summary>
		/// Walks a function argument tree. References are resolved through GetRefNode, user
		/// functions recurse into their root argument, and standard functions recurse into each
		/// child argument; constants need nothing.
		/// </summary>
		private void CacheNodeFuncArgRefs(StructTreeNode node, FuncArg arg)
		{
			if (node == null || arg == null) return;
			if (arg.Type == eFuncArgType.RefMember)
				this.GetRefNode(node, arg.Member);
			else if (arg.Type == eFuncArgType.UserFunc)
				this.CacheNodeFuncArgRefs(node, arg.UserFunc.RootArg);
			else if (arg.Type == eFuncArgType.StdFunc)
			{
				foreach (var childArg in arg.ChildArgs)
					this.CacheNodeFuncArgRefs(node, childArg);
			}
		}

		/// <summary>
		/// Appends each distinct reference node of the group's conditions to result, or of its
		/// child groups when it has no conditions. Members that GetRefNode cannot resolve to a node
		/// are skipped.
		/// </summary>
		public void GetNodeRefs(StructTreeNode node, CondGroup group, List<StructTreeNode> result)
		{
			if (node == null) return;
			if (group == null) return;
			if (group.Conditions != null)
			{
				foreach (var cond in group.Conditions)
				{
					var r = this.GetRefNode(node, cond.Member);
					if (r != null && !result.Contains(r)) result.Add(r);
				}
			}
			else if (group.Childs != null)
			{
				foreach (var childGrp in group.Childs)
					this.GetNodeRefs(node, childGrp, result);
			}
		}

		/// <summary>
		/// Collects the references of the node's editor condition group and of its variant groups.
		/// It then repeats this recursively for every node found, adding each node to result at
		/// most once.
		/// </summary>
		public void CollectEditorExpRefs(StructTreeNode node, List<StructTreeNode> result)
		{
			if (node == null || node.EditorExpr == null) return;
			var list = new List<StructTreeNode>();
			if (node.EditorExpr.ConditionGroup != null)
				this.GetNodeRefs(node, node.EditorExpr.ConditionGroup, list);

			if (node.EditorExpr.Variants != null)
			{
				foreach (var v in node.EditorExpr.Variants)
					this.GetNodeRefs(node, v.ConditionGroup, list);
			}
			if (list.Count > 0)
			{
				foreach (var l in list)
					if (!result.Contains(l)) result.Add(l);

				// Nested results go into a fresh list and are merged afterwards, skipping nodes
				// that result already holds.
				var list2 = new List<StructTreeNode>();
				foreach (var n in list)
					this.CollectEditorExpRefs(n, list2);
				foreach (var n in list2)
					if (!result.Contains(n)) result.Add(n);
			}
		}

		/// <summary>
		/// Resolves every member named by the hardcode expression so that its dependency is
		/// recorded in advance.
		/// </summary>
		private void CacheHardcodeNodeRefs(StructTreeNode node, Editor editorCfg)
		{
			if (editorCfg == null || editorCfg.HardcodeExpression == null) return;
			foreach (var hardcodeExprItem in editorCfg.HardcodeExpression.Items)
				this.GetRefNode(node, hardcodeExprItem.Member);
		}
		/// <summary>
		/// Resolves the references in the numeric editor's min and max functions. Editors without a
		/// numeric part are skipped.
		/// </summary>
		private void CacheFuncNodeRefs(StructTreeNode node, Editor editorCfg)
		{
			if (editorCfg == null || editorCfg.NumericEditor == null) return;
			if (editorCfg.NumericEditor.MinValFunc != null)
			{
				var arg = editorCfg.NumericEditor.MinValFunc.RootArg;
				this.CacheNodeFuncArgRefs(node, arg);
			}
			if (editorCfg.NumericEditor.MaxValFunc != null)
			{
				var arg = editorCfg.NumericEditor.MaxValFunc.RootArg;
				this.CacheNodeFuncArgRefs(node, arg);
			}
		}

		/// <summary>
		/// Runs once from PrepareNodes over every node, so Dependencies is filled before callers
		/// ask GetNodeDependencies. It covers the visible and enable bindings, each editor variant,
		/// and the base editor.
		/// </summary>
		private void CalcDependencies()
		{
			foreach (StructTreeNode node in this.Nodes)
			{
				if (node.HasVisibleExpr)
					this.CacheNodeRefs(node, node.VisibleExpr.ConditionGroup);

				if (node.HasEnableExpr)
					this.CacheNodeRefs(node, node.EnableExpr.ConditionGroup);

				if (node.HasEditorExpr)
				{
					foreach (var v in node.Variants)
					{
						this.CacheNodeRefs(node, v.ConditionGroup);
						this.CacheHardcodeNodeRefs(node, v.EditorConfig);
						this.CacheFuncNodeRefs(node, v.EditorConfig);
					}
				}
				this.CacheHardcodeNodeRefs(node, node.EditorConfig);
				// Function references come from LastEditor when it is set, otherwise from
				// EditorConfig.
				this.CacheFuncNodeRefs(node, node.LastEditor ?? node.EditorConfig);
			}
		}
		public StructTreeNode[] GetNodeDependencies(StructTreeNode node)
		{
			// Returns the nodes whose bindings refer to node, as a new array. The result is empty
			// when nothing depends on it.
			this.CheckIsMyNode(node);
			List<StructTreeNode> list = null;
			if (this.Dependencies.TryGetValue(node, out list)) return list.ToArray();
			return new StructTreeNode[0];
		}

		/// <summary>
		/// For a node the firmware version does not support, builds a value from its current
		/// editor's default: the combobox default for combobox nodes, the check default for check
		/// nodes. It returns null for supported nodes and for other editor types, and
		/// CalcCondGroupVal then treats the group as false.
		/// </summary>
		private ICMVal GetDefaultValForNotSupportedByFwNode(StructTreeNode node, ICMSettings settings, Version fwVer, CMFuncConf funcConf)
		{
			if (!node.IsSupported(fwVer))
			{
				var editor = this.CalcLastEditor(node, settings, fwVer, funcConf);
				if (editor != null)
				{
					if (node.EditorTypeId == eEditorTypes.Combobox && editor.ComboboxEditor != null && editor.ComboboxEditor.DefaultVal != null)
					{
						return new CMVal
						{
							Atom = node.AtomTypeId,
							DS = node.LastDS,
							DP = node.LastDP,
							Val = editor.ComboboxEditor.DefaultVal.Value.ToString()
						};
					}
					if (node.EditorTypeId == eEditorTypes.Check && editor.CheckEditor != null)
					{
						return new CMVal
						{
							Atom = node.AtomTypeId,
							DS = node.LastDS,
							DP = node.LastDP,
							Val = editor.CheckEditor.DefaultVal.ToString()
						};
					}
				}
			}
			return null;
		}

		private double CalcFuncArgValAsDouble(FuncArg arg, StructTreeNode node, ICMSettings settings, Version fwVer)
		{
			if (arg == null) throw new ArgumentNullException("arg");
			if (node == null) throw new ArgumentNullException("node");
			if (settings == null) throw new ArgumentNullException("settings");

			if (arg.Type == eFuncArgType.ConstVal)
				return arg.ConstValAsDouble;
			if (arg.Type == eFuncArgType.RefMember)
			{
				var refNode = this.GetRefNode(node, arg.Member);
				if (refNode == null) throw new Exception(Helper.Fill("RefNode '{0}' for function argument '{1}' was not found in tree", arg.Member, arg));
				var val = settings.GetVal(refNode, fwVer);
				if (val == null) throw new Exception(Helper.Fill("Can't get value of '{0}' ({1}.{2}) referenced by '{3}'", refNode, refNode.LastDS, refNode.LastDP, node));
				var uiInfo = val.GetUIValFormat(node, fwVer);
				return Convert.ToDouble(uiInfo.Value);
			}
			if (arg.Type == eFuncArgType.UserFunc)
				return this.CalcFuncValAsDouble(arg.UserFunc, node, settings, fwVer);
			if (arg.Type == eFuncArgType.StdFunc)
			{
				// One-argument functions need exactly one child. Cos, Sin, Tan and Atan work in
				// radians, as Math does.
				if (Helper.In(arg.StdFunc, eStdFunc.Sqrt, eStdFunc.Cos, eStdFunc.Sin, eStdFunc.Tan, eStdFunc.Atan))
				{
					if (arg.ChildArgs.Length != 1) throw new Exception(Helper.Fill("function '{0}' must have one argument, {1}", arg.StdFunc, arg));

					double val = this.CalcFuncArgValAsDouble(arg.ChildArgs[0], node, settings, fwVer);
					switch (arg.StdFunc)
					{
						case eStdFunc.Sqrt: return Math.Sqrt(val);
						case eStdFunc.Cos: return Math.Cos(val);
						case eStdFunc.Sin: return Math.Sin(val);
						case eStdFunc.Tan: return Math.Tan(val);
						case eStdFunc.Atan: return Math.Atan(val);
					}
					throw new Exception(Helper.Fill("Unknown one-argument function '{0}'", arg.StdFunc));
				}
				else if (Helper.In(arg.StdFunc, eStdFunc.Pow, eStdFunc.Round))
				{
					if (arg.ChildArgs.Length != 2) throw new Exception(Helper.Fill("function '{0}' must have two-arguments, {1}", arg.StdFunc, arg));
					double val0 = this.CalcFuncArgValAsDouble(arg.ChildArgs[0], node, settings, fwVer);
					double val1 = this.CalcFuncArgValAsDouble(arg.ChildArgs[1], node, settings, fwVer);
					switch (arg.StdFunc)
					{
						case eStdFunc.Pow: return Math.Pow(val0, val1);
						// Round takes the second argument as the digit count. Convert.ToInt32
						// first rounds it to the nearest even integer, and Math.Round throws for
						// counts outside 0 to 15.
						case eStdFunc.Round: return Math.Round(val0, Convert.ToInt32(val1));
					}
					throw new Exception(Helper.Fill("Unknown two-argument function '{0}'", arg.StdFunc));
				}
				else if (Helper.In(arg.StdFunc, eStdFunc.Add, eStdFunc.Sub, eStdFunc.Mul, eStdFunc.Div, eStdFunc.Min, eStdFunc.Max))
				{
					// Multi-argument functions need at least two children and fold left to right.
					// Sub over 10, 3, 2 gives (10-3)-2 = 5; Div over 12, 2, 3 gives 2. Dividing by
					// zero follows double arithmetic and yields infinity or NaN instead of
					// throwing.
					if (arg.ChildArgs.Length <= 1) throw new Exception(Helper.Fill("Too few arguments for function {0}, {1}", arg.StdFunc, arg));
					double val = this.CalcFuncArgValAsDouble(arg.ChildArgs[0], node, settings, fwVer);
					for (int i = 1; i < arg.ChildArgs.Length; i++)
					{
						double val2 = this.CalcFuncArgValAsDouble(arg.ChildArgs[i], node, settings, fwVer);
						switch (arg.StdFunc)
						{
							case eStdFunc.Add: val += val2; break;
							case eStdFunc.Sub: val -= val2; break;
							case eStdFunc.Mul: val *= val2; break;
							case eStdFunc.Div: val /= val2; break;
							case eStdFunc.Min: val = Math.Min(val, val2); break;
							case eStdFunc.Max: val = Math.Max(val, val2); break;
							default: throw new Exception(Helper.Fill("Unknown multiargument function '{0}'", arg.StdFunc));
						}
					}
					return val;
				}
				throw new Exception(Helper.Fill("Unsupported standart function '{0}'", arg.StdFunc));
			}
			throw new Exception(Helper.Fill("Unsupported function argument type '{0}'", arg.Type));
		}

		public double CalcFuncValAsDouble(Func func, StructTreeNode node, ICMSettings settings, Version fwVer)
		{
			// Public entry point for numeric functions. Only functions declared with a Decimal
			// return type are evaluated.
			if (func == null) throw new ArgumentNullException("func");
			if (node == null) throw new ArgumentNullException("node");
			if (settings == null) throw new ArgumentNullException("settings");

			if (func.ReturnType != eAtomTypes.Decimal)
				throw new Exception(Helper.Fill("Can't calculate function '{0}' value as decimal. Incorrect return type {1}", func, func.ReturnType));

			return this.CalcFuncArgValAsDouble(func.RootArg, node, settings, fwVer);
		}

		/// <summary>
		/// Evaluates a condition group for node. Each condition's member is resolved with
		/// GetRefNode and its value read from settings. That value is compared with the condition's
		/// operand, trying enum, bool, int and decimal in that order, using Equal or NotEqual. And
		/// groups stop at the first false result and Or groups at the first true one.
		/// </summary>
		private bool CalcCondGroupVal(CondGroup condGrp, StructTreeNode node, ICMSettings settings, Version fwVer, CMFuncConf funcConf, bool throwExpIfNoValueFound)
		{
			var list = new List<bool>();
			// A group that the firmware version does not support counts as false.
			if (!condGrp.IsSupported(fwVer)) return false;

			var conds = condGrp.Conditions;

			// A firmware-only group, with no conditions and no children, is satisfied once the
			// firmware check above has passed.
			if (condGrp.HasFwCondition)
				if ((conds == null || conds.Count == 0) && ((condGrp.Childs == null || condGrp.Childs.Count == 0))) return true;

			int count = 0;

			if (conds != null)
			{
				count = conds.Count;
				foreach (Cond cond in conds)
				{
					var refNode = this.GetRefNode(node, cond.Member);
					if (refNode == null)
					{
						// Some enum system members have no node in the tree. For these a
						// placeholder node with a fixed id from 10000 to 10003 and path .Sys. is
						// created and passed to settings.GetVal like a normal node.
						if (cond.Member.Alias == "RecloserType" && cond.Member.IsTypeOfEnum)
							refNode = new StructTreeNode(cond.Member, 10000, 0, 0, ".Sys.", this.DevSeries, null);
						else if (cond.Member.Alias == "CMType" && cond.Member.IsTypeOfEnum)
							refNode = new StructTreeNode(cond.Member, 10001, 0, 0, ".Sys.", this.DevSeries, null);
						else if (cond.Member.Alias == "SubFunc" && cond.Member.IsTypeOfEnum)
							refNode = new StructTreeNode(cond.Member, 10002, 0, 0, ".Sys.", this.DevSeries, null);
						else if (cond.Member.Alias == "SMType" && cond.Member.IsTypeOfEnum)
							refNode = new StructTreeNode(cond.Member, 10003, 0, 0, ".Sys.", this.DevSeries, null);
						else
							throw new Exception(Helper.Fill("RefNode '{0}' for condition '{1}' was not found", cond.Member, cond));
					}
					var val = settings.GetVal(refNode, fwVer);
					// When no value is found, the method either throws or substitutes the editor
					// default for firmware-unsupported nodes. If there is no such default, the
					// whole group is false whatever its type.
					if (val == null)
					{
						if (throwExpIfNoValueFound)
							throw new Exception(Helper.Fill("Can't get value for node '{0}'", refNode));
						else
						{
							val = this.GetDefaultValForNotSupportedByFwNode(refNode, settings, fwVer, funcConf);
							if (val == null) return false;
						}
					}

					bool eval = false;
					if (cond.OperatorId == eCondOperators.Equal)
					{
						if (cond.EnumValId != null) eval = cond.EnumValue.Value == val.AsInt;
						else if (cond.BoolVal != null) eval = cond.BoolVal.Value == val.AsBool;
						else if (cond.IntVal != null) eval = cond.IntVal.Value == val.AsInt;
						else if (cond.DecimalVal != null) eval = cond.DecimalVal.Value == Convert.ToDecimal(val.AsDouble);
						else throw new Exception(Helper.Fill("Nothing to compare with in condition '{0}'", cond));
					}
					else if (cond.OperatorId == eCondOperators.NotEqual)
					{
						if (cond.EnumValId != null) eval = cond.EnumValue.Value != val.AsInt;
						else if (cond.BoolVal != null) eval = cond.BoolVal.Value != val.AsBool;
						else if (cond.IntVal != null) eval = cond.IntVal.Value != val.AsInt;
						else if (cond.DecimalVal != null) eval = cond.DecimalVal.Value != Convert.ToDecimal(val.AsDouble);
						else throw new Exception(Helper.Fill("Nothing to compare with in condition '{0}'", cond));
					}
					else
						throw new Exception(Helper.Fill("Unsupported operator for condition '{0}' ({1})", cond, cond.OperatorId));

					if (!eval && condGrp.TypeId == eCondGroupTypes.And) return false;
					if (eval && condGrp.TypeId == eCondGroupTypes.Or) return true;
					list.Add(eval);
				}
			}
			else if (condGrp.Childs != null)
			{
				// Children unsupported by the firmware are removed from count, so an And group
				// only needs its supported children to be true. Example: three children, one of
				// them unsupported, gives count 2, and two true results make the group true.
				count = condGrp.Childs.Count;
				foreach (var child in condGrp.Childs)
				{
					if (!child.IsSupported(fwVer)) count--;
					else
					{
						var vis = this.CalcCondGroupVal(child, node, settings, fwVer, funcConf, throwExpIfNoValueFound);
						if (!vis && condGrp.TypeId == eCondGroupTypes.And) return false;
						if (vis && condGrp.TypeId == eCondGroupTypes.Or) return true;
						list.Add(vis);
					}
				}
			}

			// Reached only without an early return. An And group then holds only true results and
			// is true when every counted entry was added, so an empty And group is true. An Or
			// group holds no true result and is false.
			bool res = false;
			if (condGrp.TypeId == eCondGroupTypes.And)
				res = list.Count(o => o == true) == count;
			else if (condGrp.TypeId == eCondGroupTypes.Or)
				res = list.Count(o => o == true) > 0;
			else
				throw new Exception(Helper.Fill("Unsupported condition group type '{0}'", condGrp));
			return res;
		}
		public bool CalcNodeVisible(StructTreeNode node, ICMSettings settings, Version fwVer, CMFuncConf funcConf, bool throwExpIfNoValueFound = false)
		{
			// A constant binding returns its stored value; otherwise the visible condition group
			// is evaluated. Only condition-type bindings are accepted, and a missing binding
			// throws.
			this.CheckIsMyNode(node);
			if (!node.HasVisibleExpr)
				throw new Exception(Helper.Fill("Node '{0}' has't visible-binding", node));
			else if (node.VisibleExpr.ExprTypeId != eExprTypes.BinByCondition)
				throw new Exception(Helper.Fill("Visible-binding can be only of type {0}", eExprTypes.BinByCondition));
			else if (node.VisibleExpr.IsConstant)
				return node.VisibleExpr.BoolVal.Value;
			else
				return this.CalcCondGroupVal(node.VisibleExpr.ConditionGroup, node, settings, fwVer, funcConf, throwExpIfNoValueFound);
		}
		public bool CalcNodeEnable(StructTreeNode node, ICMSettings settings, Version fwVer, CMFuncConf funcConf)
		{
			// Mirrors CalcNodeVisible for the enable binding. Missing values are always handled by
			// default substitution instead of an exception.
			this.CheckIsMyNode(node);
			if (!node.HasEnableExpr) throw new Exception(Helper.Fill("Node '{0}' has't enable-binding", node));
			else if (node.EnableExpr.ExprTypeId != eExprTypes.BinByCondition)
				throw new Exception(Helper.Fill("Enable-binding can be only of type {0}", eExprTypes.BinByCondition));
			else if (node.EnableExpr.IsConstant)
				return node.EnableExpr.BoolVal.Value;
			else
				return this.CalcCondGroupVal(node.EnableExpr.ConditionGroup, node, settings, fwVer, funcConf, false);
		}
		public Editor CalcLastEditor(StructTreeNode node, ICMSettings settings, Version fwVer, CMFuncConf funcConf)
		{
			// Returns the editor of the first variant whose condition group is true. With variants
			// but no match, the base EditorConfig is returned. When funcConf is given, it supplies
			// the editor for the matched variant, or for a node without variants, in place of the
			// stored one.
			this.CheckIsMyNode(node);
			if (node.Variants != null)
			{
				foreach (var variant in node.Variants)
				{
					bool vis = this.CalcCondGroupVal(variant.ConditionGroup, node, settings, fwVer, funcConf, false);
					if (vis) return funcConf != null ? funcConf.GetEditor(node, variant) : variant.EditorConfig;
				}
				return node.EditorConfig;
			}
			else return funcConf != null ? funcConf.GetEditor(node) : node.LastEditor;
		}
		/// <summary>
		/// Walks from the node up through GetParent collecting localized names, then reverses them
		/// so the result reads from the root down. The root's name is included only when
		/// includeRoot is set. Example: root R, child A, grandchild B gives [A, B], or [R, A, B]
		/// with includeRoot.
		/// </summary>
		public string[] GetNodePathParts(StructTreeNode node, eLangs lang, bool includeRoot = false)
		{
			this.CheckIsMyNode(node);

			var list = new List<string>();
			var n = node;
			while (n != null)
			{
				if (n.ParentNodeId != null || (n.ParentNodeId == null && includeRoot))
					list.Add(n.Name.GetByLang(lang));
				if (n.ParentNodeId == null) break;
				n = this.GetParent(n);
				if (n == null) break;
			}
			list.Reverse();
			return list.ToArray();
		}
		public string GetNodePathName(StructTreeNode node, eLangs lang, bool includeRoot = false, string delim = "->")
		{
			// Example: parts A and B with the default delimiter give A->B.
			string str = Helper.Join(this.GetNodePathParts(node, lang, includeRoot), delim);
			return str;
		}
		/// <summary>
		/// Lazy depth-first, pre-order enumeration of all descendants of parent, excluding parent
		/// itself.
		/// </summary>
		private IEnumerable<StructTreeNode> IterateChilds(StructTreeNode parent)
		{
			var childs = this.GetChilds(parent, false);
			if (childs == null) yield break;
			foreach (var child in childs)
			{
				yield return child;
				foreach (var child2 in this.IterateChilds(child))
				{
					yield return child2;
				}
			}
		}

		/// <summary>
		/// Returns the non-root nodes, leaving out the descendants of selected struct instances.
		/// These are the Side2 instance of the side struct, the Group2–Group4 instances of the
		/// general struct, and any ProtConf instance. At least one exclusion flag must be set.
		/// </summary>
		public StructTreeNode[] FilterNodes(bool excludeGroup234, bool excludeSide2, bool excludeProtConf)
		{
			if (!excludeGroup234 && !excludeSide2 && !excludeProtConf)
				throw new ArgumentException("Empty exclude list");

			var result = new List<StructTreeNode>(Nodes.Count);
			var excludeNodeIds = new HashSet<Int32>();

			var side2StructAlias = Metabase.GetAlias(eSysStructs.Struct_Prot_sett_side); 
			var groupStructAlias = Metabase.GetAlias(eSysStructs.Struct_Prot_sett_gen); 
			var protConfStructAlias = Metabase.GetAlias(eSysStructs.ProtConf);

			foreach (var node in this.Nodes)
			{
				// The excluded instance node itself takes this branch, so it is not added either.
				if (node.ParentNodeId.HasValue && node.IsTypeOfStruct
					&& (excludeSide2 && node.StructType.Alias == side2StructAlias && node.Alias == "Side2"
					|| excludeGroup234 && node.StructType.Alias == groupStructAlias && Helper.In(node.Alias, "Group2", "Group3", "Group4")
					|| excludeProtConf && node.StructType.Alias == protConfStructAlias))
				{
					// Descendant ids are marked here, so only descendants listed after their
					// instance in Nodes are filtered out; nodes seen earlier are already in
					// result.
					foreach (var child in this.IterateChilds(node))
						excludeNodeIds.Add(child.NodeId);
				}
				else if (node.ParentNodeId.HasValue && !excludeNodeIds.Contains(node.NodeId))
					result.Add(node);
			}

			return result.ToArray();
		}

		internal void Clear()
		{
			// Clear memory!
			if (this.Nodes != null)
			{
				// Empties the node list, every index and cache, and their inner lists and
				// dictionaries. Nodes becomes null, so the tree cannot be used afterwards.
				this.Nodes.Clear();
				this.Nodes = null;
			}

			this.NodeId_x_Node.Clear();

			foreach (var pair in this.ParentNodeId_x_ChildNodes)
				pair.Value.Clear();
			this.ParentNodeId_x_ChildNodes.Clear();
			this.NodesHash.Clear();
			foreach (var pair in this.RefNodeCache)
				pair.Value.Clear();
			this.RefNodeCache.Clear();
			foreach (var pair in this.Dependencies)
				pair.Value.Clear();
			this.Dependencies.Clear();
			this.CachedRefKeys.Clear();
			this.MemberId_x_Nodes.Clear();
		}
		public override string ToString() => Helper.Fill("{0}.{1}", this.DevSeries, this.StructAlias);

		//**************** Сериализация в XML ************************

		#region ToXml
		private static void WriteAttr(XmlElement elem, string name, string value)
		{
			// Nothing is written when the element is null or when Helper.IsEmpty reports the name
			// or value as empty.
			if (elem == null || Helper.IsEmpty(name) || Helper.IsEmpty(value)) return;
			elem.SetAttribute(name, value);
		}
		private static void WriteAttr(XmlElement elem, string name, int value) => WriteAttr(elem, name, value.ToString());
		/// <summary>
		/// Writes each node as an element i that carries only its FullPath, which identifies the
		/// node within the tree.
		/// </summary>
		private static void NodeToXml(XmlElement parent, StructTreeNode node)
		{
			if (parent == null || node == null) return;
			var doc = parent.OwnerDocument;
			XmlElement elem = doc.CreateElement("i");
			WriteAttr(elem, "Node", node.FullPath);
			parent.AppendChild(elem);
		}
		/// <summary>
		/// Writes a container element with the given name, holding one i element per node.
		/// </summary>
		private static void NodesToXml(XmlElement parent, IEnumerable<StructTreeNode> nodes, string name)
		{
			if (parent == null || nodes == null || Helper.IsEmpty(name)) return;
			var doc = parent.OwnerDocument;
			XmlElement elemMain = doc.CreateElement(name);
			foreach (var node in nodes)
				NodeToXml(elemMain, node);
			parent.AppendChild(elemMain);
		}
		/// <summary>
		/// For each cached member, finds the first struct in structs that declares that member Id
		/// and writes it as StructAlias.MemberAlias beside the resolved node's path. First throws
		/// if no struct declares the member.
		/// </summary>
		private void MemberId_x_Node_ToXml(XmlElement parent, Dictionary<int, StructTreeNode> memberId_x_Node, IEnumerable<StructType> structs)
		{
			if (parent == null || memberId_x_Node == null) return;
			var doc = parent.OwnerDocument;
			var elem = doc.CreateElement("MemberId_x_Node");
			foreach (var pair in memberId_x_Node)
			{
				var e = doc.CreateElement("i");
				var st = structs.First(o => o.Members != null && o.Members.Exists(m => m.Id == pair.Key));
				var member = st.Members.Find(m => m.Id == pair.Key);
				WriteAttr(e, "Member", Helper.Fill("{0}.{1}", st.Alias, member.Alias));
				WriteAttr(e, "Node", pair.Value.FullPath);
				elem.AppendChild(e);
			}
			parent.AppendChild(elem);
		}
		/// <summary>
		/// Lists each parent's FullPath, looked up in NodeId_x_Node, together with its children.
		/// </summary>
		private void Parent_x_ChildToXml(XmlElement parent)
		{
			if (parent == null) return;
			var doc = parent.OwnerDocument;
			var elem = doc.CreateElement("Parent_x_Childs");
			foreach (var pair in this.ParentNodeId_x_ChildNodes)
			{
				var e = doc.CreateElement("i");
				WriteAttr(e, "Parent", this.NodeId_x_Node[pair.Key].FullPath);
				NodesToXml(e, pair.Value, "Childs");
				elem.AppendChild(e);
			}
			parent.AppendChild(elem);
		}

		/// <summary>
		/// Writes one entry per owner node, with its member-to-node cache nested inside.
		/// </summary>
		private void RefNodeCacheToXml(XmlElement parent, IEnumerable<StructType> structs)
		{
			if (parent == null || this.RefNodeCache == null) return;
			var doc = parent.OwnerDocument;
			var elem = doc.CreateElement("RefNodeCache");
			foreach (var pair in this.RefNodeCache)
			{
				var e = doc.CreateElement("i");
				WriteAttr(e, "Node", this.NodeId_x_Node[pair.Key].FullPath);
				MemberId_x_Node_ToXml(e, pair.Value, structs);
				elem.AppendChild(e);
			}
			parent.AppendChild(elem);
		}
		/// <summary>
		/// Writes each referenced node together with the nodes that depend on it.
		/// </summary>
		private void DependenciesToXml(XmlElement parent)
		{
			if (parent == null) return;
			var doc = parent.OwnerDocument;
			var elem = doc.CreateElement("Dependencies");
			foreach (var pair in this.Dependencies)
			{
				var e = doc.CreateElement("i");
				WriteAttr(e, "Node", pair.Key.FullPath);
				NodesToXml(e, pair.Value, "DependentNodes");
				elem.AppendChild(e);
			}
			parent.AppendChild(elem);
		}
		/// <summary>
		/// Writes one Tree element with device series and alias as attributes, then the nodes, the
		/// parent/child index, the reference cache and the dependencies. The caches can grow after
		/// creation through GetRefNode calls, so the dump shows them as filled at the moment of
		/// writing.
		/// </summary>
		private void ToXml(XmlElement parent, IEnumerable<StructType> structs)
		{
			var doc = parent.OwnerDocument;
			var elem = doc.CreateElement("Tree");
			WriteAttr(elem, "Dev", this.DevSeries.ToString());
			WriteAttr(elem, "Alias", this.StructAlias);
			NodesToXml(elem, this.Nodes, "Nodes");
			this.Parent_x_ChildToXml(elem);
			this.RefNodeCacheToXml(elem, structs);
			this.DependenciesToXml(elem);
			parent.AppendChild(elem);
		}
		public static void ToXml(string path, IEnumerable<StructTree> trees, Metabase meta)
		{
			// Writes all given trees under a single Trees root, tagged with the Metabase version
			// when one is set. Any existing file at path is replaced, and the output is indented
			// with one space per level.
			var doc = new XmlDocument();
			var parent = doc.CreateElement("Trees");
			if (meta.Version != null)
				WriteAttr(parent, "Version", meta.Version.ToString());
			foreach (var tree in trees)
				tree.ToXml(parent, meta.Structs);
			doc.AppendChild(parent);
			if (File.Exists(path)) File.Delete(path);
			using (var xw = XmlWriter.Create(path, new XmlWriterSettings { Indent = true, IndentChars = " " }))
			{
				doc.Save(xw);
			}
		}
		#endregion //ToXml
	}
}

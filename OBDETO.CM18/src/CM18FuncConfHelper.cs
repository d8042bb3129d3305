/*
 * Builds a device firmware configuration (a CM18FwFuncConf) from a CMFuncConf and the metabase,
 * then writes it into a zip archive together with a generated MMI menu and copied template
 * entries. CreateFwFuncConf creates indication, control and settings points from struct trees and
 * groups them by cmPnt prefix. Each group becomes an object range, and its points get consecutive
 * indexes in the order the groups are added. It also derives protection-group and unidirectional
 * ranges, emits the used enums and builds the log descriptions. The usedEnums dictionary is passed
 * through all point creation and read once at the end by CreateEnums. The call order matters,
 * because ranges, unidirectional ranges and log parameter indexes all depend on indexes assigned
 * earlier.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CYDENOR.Common;
using OBDETO.CM18.Mellerio;
using OBDETO.Data;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using ZXL = Ionic.Zip;

namespace OBDETO.CM18
{
	/// <summary>
	/// Every member is static; the only state shared between calls is the usedEnums dictionary, the
	/// strings dictionary and the paramPntIdx counter, all passed in as arguments.
	/// </summary>
	public static class CM18FuncConfHelper
	{
		/// <summary>
		/// Tracks one enum referenced by generated points, plus any reduced copies of it made when
		/// an override limits the allowed values.
		/// </summary>
		private class UsedEnumInfo
		{
			public UsedEnumInfo(EnumType @enum)
			{
				Enum       = @enum;
				Clones     = new Dictionary<string, EnumType>();
				OvrEnumsets = new Dictionary<StructTreeNode, Int32[]>();
			}

			public EnumType Enum               { get; private set; }

			/// <summary>
			/// Keyed by the comma-joined override value list, so the same subset maps to one clone;
			/// for example "1,3" maps to a clone aliased "{Alias}_ovr1".
			/// </summary>
			public Dictionary<String, EnumType> Clones { get; private set; }

			public Dictionary<StructTreeNode, Int32[]> OvrEnumsets { get; private set; }
		}

		/// <summary>
		/// Evaluates to ".Prot.Group1"; nodes whose Path contains it are turned into points only by
		/// CreateProtGroup1FwPnts and are skipped by CreateGenericFwPnts.
		/// </summary>
		private static String MARKER_GRP1     = ".Prot" + '.' + "Group1";
		private static String MARKER_ProtConf = "ProtConf" + '.';
		/// <summary>
		/// Name of the catch-all group that GroupPnts uses for points matching no prefix.
		/// </summary>
		private const String RANGE_Uncategorized = "Uncategorized";

		/// <summary>
		/// Chooses the editor config for a point and fills the point from the node. An override
		/// from funcConf is used only when the node is configurable. Otherwise the node's
		/// LastEditor, or failing that its EditorConfig, is used. An override can make the point
		/// read-only but never clears the node's own read-only flag. Non-reference points with an
		/// enum are registered in usedEnums so CreateEnums can emit them later.
		/// </summary>
		static void SetPntEdCfg(CM18FwFuncConf.Pnt pnt, StructTreeNode node, CMFuncConf funcConf, Dictionary<EnumType, UsedEnumInfo> usedEnums)
		{
			Boolean ro = node.Readonly;
			Editor edCfg = null;
			Int32[] ovrEnumset = null;

			if (node.Configurable)
			{
				var ovr = funcConf.GetOvr(node);

				if (ovr != null)
				{ //add/change editor
					// For nodes with editor variants, only the first variant is matched; if the
					// override has no entry for it, the override's default variant is used. This
					// branch never sets ovrEnumset, so no enum clone is made.
					if (node.EditorExpr != null && !node.EditorExpr.Variants.IsEmpty())
					{
						EditorVariant vrnt = node.EditorExpr.Variants[0];
						EditorVariantOverride  vrntOvr = ovr.GetVariant(vrnt);
						if (vrntOvr == null)
							vrntOvr = ovr.Variants.FirstOrDefault(o => o.IsDefault);
						if (vrntOvr!=null)
							edCfg = vrntOvr.ConvertToEditor(vrnt.EditorConfig);
					}
					else
					{
						// Without variants, a combobox in the converted editor limits the enum to
						// its values, and that subset later produces a cloned enum.
						edCfg = ovr.ConvertToEditor(node.LastEditor ?? node.EditorConfig);
						if (edCfg != null && edCfg.ComboboxEditor != null)
							ovrEnumset = edCfg.ComboboxEditor.GetEnumSetVals();
					}

					Boolean hidden = ovr.Hidden;
					if (ovr.Readonly)
						ro = true;
				}
			}

			if (edCfg == null)
			{
				edCfg = node.LastEditor ?? node.EditorConfig;
			}

			pnt.AssignFrom(node, edCfg, ro);

			// Reference points do not register their enum.
			if (node.EnumType != null && pnt.valType != CM18FwFuncConf.ePntValType.RefPnt)
			{	// remember used enums
				UsedEnumInfo used = null;
				if (!usedEnums.TryGetValue(node.EnumType, out used))
				{
					used = new UsedEnumInfo(node.EnumType);
					usedEnums.Add(used.Enum, used);
				}

				if (ovrEnumset != null)
				{
					// Dictionary.Add throws if the same node is passed here twice with an override
					// subset.
					used.OvrEnumsets.Add(node, ovrEnumset);
					// Example: ovrEnumset {2,5} gives key "2,5". Nodes with the same values in the
					// same order share one clone, but {5,2} makes a separate clone.
					String key = ovrEnumset.Select(o => o.ToString()).Join(",");
					EnumType clonedEnum = null;
					if (!used.Clones.TryGetValue(key, out clonedEnum))
					{	//clone overriden enum
						// Clones are numbered by the count so far, so the first clone of alias "X"
						// is "X_ovr1" and the second is "X_ovr2".
						clonedEnum = new EnumType
						{ 
							DevSeriesId = eDevSeries.Devices,
							Alias = Helper.Fill("{0}_ovr{1}", used.Enum.Alias, used.Clones.Count + 1),
							Name = used.Enum.Name,
							Description = used.Enum.Description
						};
						var clonedVals = new List<EnumVal>();
						// Iterating the source enum keeps the clone's values in the original enum
						// order, whatever order the override lists them in.
						foreach (var item in used.Enum.Values)
						{
							if (ovrEnumset.Contains(item.Value))
								clonedVals.Add(item);
						}
						clonedEnum.SetValues(clonedVals);

						used.Clones.Add(key, clonedEnum);
					}

					// Replaces the enum alias set by AssignFrom, so the point refers to the
					// reduced clone.
					pnt.enumType = clonedEnum.Alias;
				}
			}


		}

		/// <summary>
		/// Adds to result the descendants of subtrees that are hidden under the given settings. If
		/// the node itself is hidden, its whole subtree is added. Otherwise only the direct
		/// children whose alias starts with the node's alias are checked, one level deep.
		/// </summary>
		private static  void  CollectExcludedNodes(List<StructTreeNode> result, StructTreeNode node, StructTree tree, CM18Settings dummyStngs, System.Version fwVer, CMFuncConf funcConf)
		{
			if (node.HasVisibleExpr && !tree.CalcNodeVisible(node, dummyStngs, fwVer, funcConf, false))
			{
				result.AddRange(tree.GetChildsRecursive(node));
			}
			else
			{
				foreach (var item in tree.GetChilds(node, true))
					if (item.Alias.StartsWith(node.Alias) && item.HasVisibleExpr && !tree.CalcNodeVisible(item, dummyStngs, fwVer, funcConf, false))
					{
						result.AddRange(tree.GetChildsRecursive(item));
					}
			}
		}

		/// <summary>
		/// Builds the "Prot.Sett.Grp1.{DS}.{DP}" points for protection group 1 and reports which of
		/// them are unidirectional. A Side1 point is unidirectional when its Side2 counterpart is
		/// hidden. Throws InvalidOperationException if nodes holds no ProtGroup struct node.
		/// </summary>
		static CM18FwFuncConf.Pnt[] CreateProtGroup1FwPnts(StructTree tree, IEnumerable<StructTreeNode> nodes, System.Version fwVer, CMFuncConf funcConf, 
			Metabase meta, Dictionary<EnumType, UsedEnumInfo> usedEnums, out CM18FwFuncConf.Pnt[] unidirPnts)
		{
			//filter nodes
			String groupStructAlias = Metabase.GetAlias(eSysStructs.ProtGroup);
			String side1StructAlias = Metabase.GetAlias(eSysStructs.ProtGroupSide);
			StructTreeNode group1Node = nodes.First(o => o.IsTypeOfStruct && o.StructType != null && o.StructType.Alias == groupStructAlias); //master node ProtGroup
			StructTreeNode[] side1Nodes = new StructTreeNode[2]; //structs ProtGroupSide

			// Visibility expressions below are evaluated against this settings object, which is
			// built from fwVer and funcConf.
			CM18Settings dummyStngs = new CM18Settings(60, 18.0, fwVer ==null ? null :fwVer.ToString(), meta, funcConf, eCMSettingsKinds.Undefined); //configurable
			List<StructTreeNode> excludedNodes = new  List<StructTreeNode>();  //IN/OUT
			List<StructTreeNode> excludedSide2Nodes = new List<StructTreeNode>();  //IN/OUT
			// Level-1 children are either the two side structs, kept by alias "Side1"/"Side2", or
			// ordinary members checked for exclusion directly.
			foreach (var item in tree.GetChilds(group1Node, true)) //level 1
			{
				if (item.StructType?.Alias == side1StructAlias)
				{
					if (item.Alias == "Side1")
						side1Nodes[0] = item;
					else if (item.Alias == "Side2")
						side1Nodes[1] = item;
				}
				else
					CollectExcludedNodes( excludedNodes, item, tree, dummyStngs, fwVer, funcConf);
			}

			// Each side's children are checked separately so the Side2 exclusions can be kept
			// apart from the combined list.
			foreach (var item in side1Nodes)
			{
				List<StructTreeNode> excludedNodes2 = new  List<StructTreeNode>();  //IN/OUT
				foreach (var side1Node in tree.GetChilds(item, true)) //level 2
				{
					CollectExcludedNodes(excludedNodes2, side1Node, tree, dummyStngs, fwVer, funcConf);
				}
				excludedNodes.AddRange(excludedNodes2);
				// Only the Side2 exclusions decide whether a Side1 point is unidirectional; both
				// sides' exclusions also stop points being created.
				if (item.Alias == "Side2")
					excludedSide2Nodes = excludedNodes2;
			}

		{ // create points
			List<CM18FwFuncConf.Pnt> result=new List< CM18FwFuncConf.Pnt>();
		{ // create bidirectional points

			List<CM18FwFuncConf.Pnt> unidirPntsList=new  List<CM18FwFuncConf.Pnt>();
		foreach (var node in nodes)
		{
			// Side2 nodes also match the Group1 marker and get points; only Side1 nodes are tested
			// for a hidden counterpart.
			if (node.Path != null && node.LastDS != null && node.LastDP != null && node.Path.Contains(MARKER_GRP1) && !excludedNodes.Contains(node))
			{
				//create firmware point
				CM18FwFuncConf.Pnt pnt = new CM18FwFuncConf.Pnt();
				pnt.cmPnt = Helper.Fill("Prot.Sett.Grp1.{0}.{1}", node.LastDS, node.LastDP);

				SetPntEdCfg(pnt, node, funcConf, usedEnums);
				result.Add(pnt);

				//remember side2 nodes
				if (node.Path.Contains(".Side1"))
				{
					// Example: path "A.Prot.Group1.Side1.B" looks for the node with the same alias
					// at "A.Prot.Group1.Side2.B". First throws if no such node exists.
					var side2Node = nodes.First(o => o.Alias == node.Alias && o.Path == node.Path.Replace(".Side1",".Side2"));
					if (excludedSide2Nodes.Contains(side2Node))
						unidirPntsList.Add(pnt);
				}
			}
		}

			unidirPnts = unidirPntsList.ToArray();
		} // create bidirectional points

			return result.ToArray();
		} // create points
		}

		/// <summary>
		/// Builds a read-only per-sensor-type copy of a measuring-element setting. It prefers the
		/// editor variant whose condition group is named "SensType={value alias}". The cmPnt is
		/// "Sensors.{value alias}.{DS after RemovePrefix("ME.Sett.")}.{DP}".
		/// </summary>
		internal static  CM18FwFuncConf.Pnt CreateMESensorPnt(StructTreeNode n, EnumVal ev)
		{
			Editor edCfg = n.LastEditor ?? n.EditorConfig;
			if (n.HasEditorExpr)
			{
				var condName = Helper.Fill("SensType={0}", ev.Alias);
				var v = n.EditorExpr.Variants.FirstOrDefault(o => o.ConditionGroup.Name == condName);
				if (v != null)
					edCfg = v.EditorConfig;
			}

			var result = new CM18FwFuncConf.Pnt();
			result.cmPnt = Helper.Fill("Sensors.{0}.{1}.{2}", ev.Alias, n.LastDS.RemovePrefix("ME.Sett."), n.LastDP);
			result.AssignFrom(n, edCfg, true);
			return result;
		}
		/// <summary>
		/// Makes one point per ME_SensType value for each node in the five listed data sets, so 5
		/// matching nodes and 3 sensor types give 15 points. First throws if the metabase lacks
		/// that enum. These points are not registered in usedEnums.
		/// </summary>
		static CM18FwFuncConf.Pnt[] CreateMESensorCfgFwPnts(IEnumerable<StructTreeNode> nodes, Metabase meta)
		{
			var result = new List<CM18FwFuncConf.Pnt>();
			EnumType sensMeType = meta.Enums.First(o => o.DevSeriesId == eDevSeries.Devices && o.Alias == "ME_SensType");
			foreach (var n in nodes)
				if (n.Path != null && n.LastDS != null && n.LastDP != null)
				{ //filter nodes by DS
					if (n.LastDS.In("ME.Sett.PhCur", "ME.Sett.ResCur", "ME.Sett.CA", "ME.Sett.PhV+", "ME.Sett.PhV-"))
					{ //create sens_me cfg points
						foreach (var item in sensMeType.Values)
						{
							result.Add(CreateMESensorPnt(n, item));
						}
					}
				} //filter nodes by DS

			return result.ToArray();
		}

		/// <summary>
		/// Makes one "{DS}.{DP}" point per node that has a path, DS, DP and VT. Group-1 protection
		/// nodes and paths starting "ProtConf." are left out; those are handled by
		/// CreateProtGroup1FwPnts and SetProtConfPntValues.
		/// </summary>
		static CM18FwFuncConf.Pnt[] CreateGenericFwPnts(StructTree tree, IEnumerable<StructTreeNode> nodes, 
			System.Version fwVer, CMFuncConf funcConf, Metabase meta, Dictionary<EnumType, UsedEnumInfo> usedEnums)
		{ //generate points
			CM18Settings dummyStngs = new CM18Settings(60, 18.0, fwVer ==null ? null :fwVer.ToString(), meta, funcConf, eCMSettingsKinds.Undefined); //configurable
			List<CM18FwFuncConf.Pnt> result = new List<CM18FwFuncConf.Pnt>(nodes.Count());
			foreach (var node in nodes)
				if (node.Path != null && node.LastDS != null && node.LastDP != null)
				{ //filter nodes by DS
					if (!node.Path.Contains(MARKER_GRP1) && !node.Path.StartsWith(MARKER_ProtConf))
					{ //filter nodes by path
						if (node.VT != null)
						{
							var pnt = new CM18FwFuncConf.Pnt();
							pnt.cmPnt = Helper.Fill("{0}.{1}", node.LastDS, node.LastDP);
							SetPntEdCfg(pnt, node, funcConf, usedEnums);

							result.Add(pnt);
						}
					} //filter nodes by path
				} //filter nodes by DS

			return result.ToArray();
		} //generate points


		/// <summary>
		/// Copies only the values that IsSupported(fwVer) accepts, using the enum value as ord and
		/// the English name; Alias becomes the firmware enum id.
		/// </summary>
		static CM18FwFuncConf.EnumType CreateEnum(EnumType @enum, System.Version fwVer)
		{
			var result = new CM18FwFuncConf.EnumType();
			result.id = @enum.Alias;
			result.desc = @enum.DescriptionEN;
			var vals = new List<CM18FwFuncConf.EnumType.EnumVal>();
			foreach (var item in @enum.Values)
			{
				if (item.IsSupported(fwVer))
				{
					var val = new CM18FwFuncConf.EnumType.EnumVal();
					val.ord = item.Value;
					val.nameEN = item.NameEN;
					vals.Add(val);
				}
			}
			result.vals = vals.ToArray();

			return result;
		}

		/// <summary>
		/// Emits each used enum followed by its clones, so a clone is always listed right after its
		/// source enum.
		/// </summary>
		static CM18FwFuncConf.EnumType[] CreateEnums(Dictionary<EnumType, UsedEnumInfo> used, System.Version fwVer, Metabase meta)
		{
			var enums = new List<CM18FwFuncConf.EnumType>();

			foreach (var item in used)
			{
				enums.Add(CreateEnum(item.Key, fwVer));
				var cloned = item.Value;
				if (cloned.Clones != null)
					foreach (var itemClone in cloned.Clones)
					{
						enums.Add(CreateEnum(itemClone.Value, fwVer));
					}
			}


			return enums.ToArray();
		}

		/// <summary>
		/// Builds an event-style log with one record per value of the Event member's enum. Record
		/// parameters come from the default override of the Params member: the editor variant whose
		/// condition group is "{condNamePrefix}{event alias}" supplies a combobox list, and each
		/// list item becomes a read-only point. Throws if either member, its enum or the default
		/// override's variants are missing.
		/// </summary>
		static CM18FwFuncConf.Log CreateLog(
			eSysStructs logRec, String logType, String recPrefix, String eventMemberAlias, String paramsMemberAlias,
			String condNamePrefix, Metabase meta, ref Int32 paramPntIdx, Dictionary<String, Translation> strings)
		{
			var result = new CM18FwFuncConf.Log();
			result.type = logType;

			StructType rec = meta.GetSysStruct(logRec, eDevSeries.Devices, true);
			StructMember memberEvent = rec.Members.FirstOrDefault(o => o.Alias == eventMemberAlias);
			if (memberEvent == null) throw  new Exception(Helper.Fill("Special member '{0}' for struct {1} not found", eventMemberAlias, rec.Alias));
			if (memberEvent.EnumType == null) throw  new Exception(Helper.Fill("Member {0}.{1} must be enumType",  rec.Alias, memberEvent.Alias));

			StructMember memberParams = rec.Members.FirstOrDefault(o => o.Alias == paramsMemberAlias);
			if (memberParams == null) throw  new Exception(Helper.Fill("Special member '{0}' for struct {1} not found", paramsMemberAlias, rec.Alias));
			if (memberParams.EnumType == null) throw  new Exception(Helper.Fill("Member {0}.{1} must be enumType",  rec.Alias, memberParams.Alias));
			// The default override is the one whose ParentPath is empty.
			Override defaultOvr = memberParams.Overrides.FirstOrDefault(o => Helper.IsEmpty(o.ParentPath));
			if (defaultOvr == null) throw  new Exception(Helper.Fill("Default override for {0}.{1} not found",  rec.Alias, memberParams.Alias));
			if (defaultOvr.EditorExpr == null || defaultOvr.EditorExpr.Variants == null) throw  new Exception(Helper.Fill("Default override for {0}.{1} must contains editor variants",  rec.Alias, memberParams.Alias));

			var records = new List<CM18FwFuncConf.Log.Record>();
			// strings.Add throws on a duplicate key, so two record cmPnts must never coincide
			// across all logs added to the same dictionary.
			foreach (var item in memberEvent.EnumType.Values)
			{
				var rcrd = new CM18FwFuncConf.Log.Record();
				rcrd.cmPnt = Helper.Fill("{0}.{1}" , recPrefix, item.Alias);
				rcrd.name = item.NameEN;
				strings.Add(rcrd.cmPnt, item.Name);
				// The enum value is cast to UInt32, so a negative value such as -1 becomes
				// "4294967295".
				rcrd.hashId = ((UInt32)item.Value).ToString();

				String condName = Helper.Fill("{0}{1}" , condNamePrefix, item.Alias);
				// Events without a matching variant get no parameter points.
				EditorVariant vrnt = defaultOvr.EditorExpr.Variants.FirstOrDefault(o => o.ConditionGroup.Name == condName);
				if (vrnt != null)
				{
					var paramPnts = new List<CM18FwFuncConf.Log.Record.LogRecPnt>(vrnt.EditorConfig.ComboboxEditor.Items.Count);
					foreach (var itemParam in vrnt.EditorConfig.ComboboxEditor.Items)
					{
						var pnt = new CM18FwFuncConf.Log.Record.LogRecPnt();
						pnt.cmPnt = itemParam.EnumValue.Alias;
						pnt.ro = 1;
						// paramPntIdx is shared by reference across all logs, so parameter indexes
						// keep increasing from log to log.
						pnt.idx = paramPntIdx++;
						pnt.name = itemParam.EnumValue.NameEN;

						paramPnts.Add(pnt);
						// Parameter names repeat between events, so each is added to strings only
						// once.
						if (!strings.ContainsKey(pnt.cmPnt))
							strings.Add(pnt.cmPnt, itemParam.EnumValue.Name);
					}
					rcrd.points = paramPnts.ToArray();
				}
				records.Add(rcrd);
			}

			result.records = records.ToArray();

			return result;
		}

		/// <summary>
		/// Builds a single-record log from the first tree node of struct logRec. Its direct
		/// children, ordered by Position, become read-only parameter points when they have DS and
		/// DP, are supported by fwVer and are visible. If the tree has no such node, records stay
		/// unset.
		/// </summary>
		static CM18FwFuncConf.Log CreateLog(
			eSysStructs logRec, String logType, String recCmPnt, UInt32 recHashId, 
			System.Version fwVer, CMFuncConf funcConf, StructTree tree, Metabase meta, ref Int32 paramPntIdx)
		{
			var result = new CM18FwFuncConf.Log();
			result.type = logType;

			CM18Settings dummyStngs = new CM18Settings(60, 18.0, fwVer ==null ? null :fwVer.ToString(), meta, funcConf, eCMSettingsKinds.Undefined); //configurable
			var strcAlias = Metabase.GetAlias(logRec);
			foreach (var node in tree.Nodes)
				if (node.StructType?.Alias == strcAlias)
				{
					List<StructTreeNode> nodes = tree.GetChilds(node, true);
					List<CM18FwFuncConf.Log.Record.LogRecPnt> pnts = new  List<CM18FwFuncConf.Log.Record.LogRecPnt>();
					foreach (var paramNode in nodes.OrderBy(o=>o.Position))
					{
						if (!Helper.IsEmpty(paramNode.LastDS)  && !Helper.IsEmpty(paramNode.LastDP) && paramNode.IsSupported(fwVer)){
							if (!paramNode.HasVisibleExpr || tree.CalcNodeVisible(paramNode, dummyStngs, fwVer, funcConf, false)) 
							{ //filter nodes by visiblity
								var pnt = new CM18FwFuncConf.Log.Record.LogRecPnt();
								pnt.cmPnt = Helper.Fill("{0}.{1}" , paramNode.LastDS, paramNode.LastDP);
								pnt.ro = 1;
								pnt.idx = paramPntIdx++;

								pnts.Add(pnt);
							} //filter nodes by visiblity
						}
					} //foreach parameter records
					var record = new CM18FwFuncConf.Log.Record();
					record.hashId = recHashId.ToString();
					record.cmPnt = recCmPnt;
					record.points = pnts.ToArray();
					result.records = new CM18FwFuncConf.Log.Record[]{record};

					// Only the first matching struct node is used.
					break;
				}

			return result;
		}

		/// <summary>
		/// Returns the logs in a fixed order of eight entries. Four of them carry only a type and
		/// no records. paramPntIdx advances in list order: event log, malfunction log, fault
		/// profile, then oscillogram. Both tree-based logs share the record cmPnt "IDC.Osc.Rcrd"
		/// and differ in hash id.
		/// </summary>
		static CM18FwFuncConf.Log [] CreateLogs(CMFuncConf funcConf, System.Version fwVer, Metabase meta, 
			ref Int32 paramPntIdx, Dictionary<String, Translation> strings)
		{
			// One tree containing both oscillogram structs serves both tree-based logs.
			StructTree tree = StructTree.Create(new eSysStructs[] { eSysStructs.LogOsc, eSysStructs.LogFltProf }, eDevSeries.Devices, meta);

			return new List<CM18FwFuncConf.Log>{
				CreateLog(eSysStructs.LogEv, "IDC_EventLog", "EventLog", "Event", "Params", "EventLog.Event=", meta, ref paramPntIdx, strings),
				CreateLog(eSysStructs.LogMalf, "IDC_MalfLog",  "MalfLog", "Event", "Params", "MalfLog.Event=", meta, ref paramPntIdx, strings),
				new CM18FwFuncConf.Log {type = "IDC_PQELog"},
				new CM18FwFuncConf.Log {type = "IDC_LdProf"},
				CreateLog(eSysStructs.OscData, "IDC_FltProf", "IDC.Osc.Rcrd", 0x5B9F8973U, fwVer, funcConf, tree, meta, ref paramPntIdx),
				new CM18FwFuncConf.Log {type = "IDC_ChMsgs"},
				new CM18FwFuncConf.Log {type = "IDC_CommsLog"},
				CreateLog(eSysStructs.OscSimple, "IDC_Osc", "IDC.Osc.Rcrd", 0x009A20C5U, fwVer, funcConf, tree, meta, ref paramPntIdx),
			}.ToArray();
		}

		/// <summary>
		/// Reads the switch modes from the editor variants of the first ME.Sett.Gen/SensType node.
		/// Each variant named "SMtype=…" yields a mode named after its first condition's enum
		/// value, with one sensor entry per combobox item. Returns null when no such node exists,
		/// which leaves SwMods null.
		/// </summary>
		static CM18FwFuncConf.SwMod[]  CreateSwMods(IEnumerable<StructTreeNode> nodes)
		{
			foreach (var node in nodes)
			{
				if (node.LastDS == "ME.Sett.Gen" && node.LastDP == "SensType" && node.HasEditorExpr)
				{
					var swModes = new List<CM18FwFuncConf.SwMod>();
					foreach (var item in node.EditorExpr.Variants)
						if (item.ConditionGroup.Name.StartsWith("SMtype="))
						{
							var swModeName = item.ConditionGroup.Conditions[0].EnumValue.Alias;
							var cm18SwMode = new CM18FwFuncConf.SwMod{type = swModeName};
							var sensors = new List<CM18FwFuncConf.SwMod.SwModePnt>();
							foreach (var itemSens in item.EditorConfig.ComboboxEditor.Items)
							{
								var cm18SwModeSens = new CM18FwFuncConf.SwMod.SwModePnt();
								cm18SwModeSens.sensor = itemSens.EnumValue.Alias;
								sensors.Add(cm18SwModeSens);
							}
							cm18SwMode.points = sensors.ToArray();
							swModes.Add(cm18SwMode);
						}
					return swModes.ToArray();
				}
			}

			return null;
		}

		/// <summary>
		/// Appends pnts to cfg and describes them as a range. Indexes continue after the points
		/// already present: with 120 existing points and 5 new ones, the points get 120–124 and the
		/// range reads 120–124. Throws on an empty array. The caller must add the returned range
		/// itself.
		/// </summary>
		static CM18FwFuncConf.ObjPntRange CreateObjRangeAndAddPnts(String name, CM18FwFuncConf.ObjPntRange.eFnType fnType, CM18FwFuncConf.Pnt []  pnts, CM18FwFuncConf cfg)
		{
			var result = new CM18FwFuncConf.ObjPntRange();
			result.fnType = fnType;
			result.Name = name;
			result.startPnt = pnts.First().cmPnt;
			result.endPnt = pnts.Last().cmPnt;


			result.startIdx = cfg.Points == null ? 0 : cfg.Points.Length;
			result.endIdx = result.startIdx + pnts.Length - 1;

			//set indexes of points

			int idx= result.startIdx;
			foreach (var item in pnts)
				item.idx = idx++;


			//add points to collection
			cfg.AddPoints(pnts);

			return result;
		}

		/// <summary>
		/// Splits points into named groups by cmPnt prefix. Prefixes are tried in order and each
		/// point goes to the first one that matches. Within a group, points keep their input order.
		/// The key removes namePartToRemove, trims trailing dots and turns dots into underscores.
		/// Points matching no prefix are sorted by cmPnt into the Uncategorized group.
		/// </summary>
		static Dictionary<String, CM18FwFuncConf.Pnt[]>  GroupPnts(String[] prefixes, IEnumerable<CM18FwFuncConf.Pnt> pnts, String namePartToRemove)
		{
			var groups = new Dictionary<String, CM18FwFuncConf.Pnt[]>();

			var left = pnts.ToList();
			var matches = new List<CM18FwFuncConf.Pnt>();

			foreach (var prefix in prefixes)
			{
				var matches1 = new List<CM18FwFuncConf.Pnt>();
				foreach (var item in left)
					if (item.cmPnt.StartsWith(prefix))
						matches1.Add(item);
				if (matches1.Count > 0)
				{
					// Removing matched points stops a later, more general prefix from claiming
					// them again.
					left.RemoveAll(o => matches1.Contains(o));

					// Examples: "DRVE.Ind." with ".Ind." gives "DRVE"; "ME.ADC." gives "ME_ADC";
					// "Control.CA." with no part to remove gives "Control_CA". Two prefixes that
					// map to the same key make Add throw.
					var  key = Helper.IsEmpty(namePartToRemove) ? prefix : prefix.Replace(namePartToRemove, "");
					key = key.TrimEnd('.').Replace('.','_');

					groups.Add(key, matches1.ToArray());
				}
			}

			if (left.Count > 0)
			{
				var other = left.OrderBy(o => o.cmPnt).ToArray(); 
				groups.Add(RANGE_Uncategorized, other);
			}

			return groups;
		}

		/// <summary>
		/// Adds the indication groups as object ranges. Groups ME_ADC, ME_Prot and ME are merged
		/// into one "ME" range: the first one seen is renamed and added, and later ones extend its
		/// end. Merging this way assumes those groups sit next to each other in index order.
		/// ME_Prot, ME and CA also get a TsRange.
		/// </summary>
		static void AddIndPnts(CM18FwFuncConf cfg, IEnumerable<CM18FwFuncConf.Pnt> indPnts)
		{
			var prefixes = new String[] {"Sys.", "DRVE.Ind.", "IOI.Ind.", "MMI.Ind.", "PSE.Ind.", "RTC.Ind.", "Prot.", "IDC.", "ME.ADC.", "ME.Prot.", "ME.Ind.", "CA.Ind."};
			var grps = GroupPnts(prefixes, indPnts, ".Ind.");
			foreach (var item in grps)
			{
				var grpName = item.Key;
				var objRange = CreateObjRangeAndAddPnts(grpName, CM18FwFuncConf.ObjPntRange.eFnType.Ind, item.Value, cfg);
				// The TsRange is taken before any rename or merge, so it keeps the group's own
				// bounds.
				if (grpName.In("ME_Prot", "ME","CA"))
				{
					var tsRange = new CM18FwFuncConf.TsRange();
					tsRange.startIdx = objRange.startIdx;
					tsRange.startName = objRange.startPnt;
					tsRange.endIdx = objRange.endIdx;
					tsRange.endName = objRange.endPnt;
					cfg.AddTsRange(tsRange);
				}
				if ( grpName.In("ME_ADC","ME_Prot","ME"))
				{
					var objPntRarnges = cfg.ObjPntRanges;
					var meRange = objPntRarnges.FirstOrDefault(o => o.Name == "ME" && o.fnType == CM18FwFuncConf.ObjPntRange.eFnType.Ind);
					if (meRange !=null)
					{
						meRange.endPnt = objRange.endPnt;
						meRange.endIdx = objRange.endIdx;
						cfg.ObjPntRanges = objPntRarnges;
					}
					else
					{
						objRange.Name = "ME";
						cfg.AddObjRange(objRange);
					}
				}
				else
				{
					cfg.AddObjRange(objRange);
				}
			}
			//add "Indication" range
			{
				// "Indication" spans from the first point of the first group other than Sys to the
				// last point of the last group enumerated, without checking for gaps.
				var indRange = new CM18FwFuncConf.ObjPntRange();
				indRange.fnType = CM18FwFuncConf.ObjPntRange.eFnType.Ind;
				indRange.Name = "Indication";
				foreach (var item in grps)
				{
					if (item.Key == "Sys") continue;
					var pnts = item.Value;
					if (Helper.IsEmpty(indRange.startPnt))
					{
						indRange.startPnt = pnts[0].cmPnt;
						indRange.startIdx = pnts[0].idx;
						indRange.endPnt = pnts[pnts.Length - 1].cmPnt;
						indRange.endIdx = pnts[pnts.Length - 1].idx;
					}
					else
					{
						indRange.endPnt = pnts[pnts.Length - 1].cmPnt;
						indRange.endIdx = pnts[pnts.Length - 1].idx;
					}
				}
				cfg.AddObjRange(indRange);
			}
		}

		/// <summary>
		/// Each control group gets its own range; these ranges use the Ind function type.
		/// </summary>
		static void AddControlPnts(CM18FwFuncConf cfg, IEnumerable<CM18FwFuncConf.Pnt> ctrlPnts)
		{
			var prefixes = new String[] {"Control.DRVE.", "Control.IDC.", "Control.CA.", "CA.Ctrl"};
			var grps = GroupPnts(prefixes, ctrlPnts, null);
			foreach (var item in grps)
			{
				var grpName = item.Key;
				var pnts = item.Value;
				var objRange = CreateObjRangeAndAddPnts(grpName, CM18FwFuncConf.ObjPntRange.eFnType.Ind, item.Value, cfg);
				cfg.AddObjRange(objRange);
			}
		}

		/// <summary>
		/// Adds the settings groups, with Uncategorized first so it takes the lowest settings
		/// indexes. The "Prot" group is then widened to cover all four protection groups.
		/// </summary>
		static void AddStngsPnts(CM18FwFuncConf cfg, IEnumerable<CM18FwFuncConf.Pnt> stngsPnts)
		{
			var prefixes = new String[] {"DRVE.Sett.", "IOI.Sett.", "MMI.Sett.", "PSE.Sett.", "RTC.Sett.", "GenSett.", "ME.Sett.", "Sensors.", "CA.Sett.",
				"IDC.ECS.Sett.", "IDC.PNS.Sett.", "IDC.UDDG.Sett.",  "IDC.EventLog.Sett.",
				"IDC.MalfLog.Sett.", "IDC.PQELog.Sett.", 
				"IDC.LdProf.Sett.", "IDC.FltProf.Sett.", "IDC.ChMsgs.Sett.", "IDC.CommsLog.Sett.",
				"IDC.Osc.Sett.", 
				"CA.ChMsgs", "CA.Acc.", "CA.MonthAcc.", "SecurityLog.", "LCI.", "RCI1.", "RCI2.", "RCI3.", "RCI4.", "DSI.", "UDDG.", 
				"Prot.Conf.", "Prot.Sett."};
			// Only ".Sett" is removed, so "DRVE.Sett." becomes "DRVE", "Prot.Sett." becomes
			// "Prot", "Prot.Conf." stays "Prot_Conf" and "GenSett." stays "GenSett".
			var grps = GroupPnts(prefixes, stngsPnts, ".Sett");  //group settting points by categories

			if (grps.ContainsKey(RANGE_Uncategorized))
			{
				var objRange = CreateObjRangeAndAddPnts(RANGE_Uncategorized, CM18FwFuncConf.ObjPntRange.eFnType.Sett, grps[RANGE_Uncategorized], cfg);
				cfg.AddObjRange(objRange);
				grps.Remove(RANGE_Uncategorized);
			}

			foreach (var item in grps)
			{
				var groupName = item.Key;
				var objRange = CreateObjRangeAndAddPnts(groupName, CM18FwFuncConf.ObjPntRange.eFnType.Sett, item.Value, cfg);
				// Only group 1's points exist; groups 2–4 are laid out as copies of the same
				// length right after it, with no points added for them. Example: group 1 at
				// 500–549 gives 550–599, 600–649 and 650–699.
				if (groupName == "Prot")
				{ //create protection function groups
					cfg.ProtGrpsRanges = new CM18FwFuncConf.ProtGrpRange[4];
					Int32 startIdx = objRange.startIdx;
					Int32 endIdx = objRange.endIdx;
					Int32 grpLen = endIdx - startIdx + 1;
					for (Int32 grpNo = 1; grpNo <= 4; grpNo++)
					{
						Int32 dispLen = grpLen * (grpNo - 1);
						CM18FwFuncConf.ProtGrpRange g = new CM18FwFuncConf.ProtGrpRange { start = startIdx+dispLen,end = endIdx+dispLen};
						cfg.ProtGrpsRanges[grpNo - 1] = g;
					}
					// The Prot range is stretched from the start of Prot_Conf to the end of group
					// 4. First throws if the Prot_Conf range has not been added yet; "Prot.Conf."
					// precedes "Prot.Sett." in the prefix list for this reason.
					var protConfObjRange = cfg.ObjPntRanges.First(o => o.Name == "Prot_Conf" && o.fnType == CM18FwFuncConf.ObjPntRange.eFnType.Sett);
					objRange.startPnt = protConfObjRange.startPnt;
					objRange.startIdx = protConfObjRange.startIdx;
					objRange.endIdx = cfg.ProtGrpsRanges[3].end;
				}
				cfg.AddObjRange(objRange);
			}
		}

		/// <summary>
		/// Throws on the first cmPnt that repeats, or on the first whose utils_hash._sh value
		/// matches an earlier point's.
		/// </summary>
		static void CheckPntsUniquie(CM18FwFuncConf cfg)
		{
			var cmPnts = new Dictionary<String, CM18FwFuncConf.Pnt>();
			var hashes = new Dictionary<uint, CM18FwFuncConf.Pnt>();
			foreach (var item in cfg.Points)
			{
				if (cmPnts.ContainsKey(item.cmPnt))
					throw new Exception( Helper.Fill("Non unique cmPnt found '{0}'", item.cmPnt));
				cmPnts.Add(item.cmPnt, item);

				var hash = utils_hash._sh(item.cmPnt);
				if (hashes.ContainsKey(hash))
					throw new Exception( Helper.Fill("Non unique point hash {0} found for '{1}'", hash, item.cmPnt));
				hashes.Add(hash, item);
			}
		}

		/// <summary>
		/// Turns the indexes of unidirectional points into runs of consecutive indexes. Example:
		/// 10, 11, 12, 15 gives 10–12 and 15–15; a repeated index is ignored. It relies on idx
		/// values assigned earlier by AddStngsPnts to the same Pnt objects.
		/// </summary>
		static void  CreateUnidirPntRanges(CM18FwFuncConf cfg, CM18FwFuncConf.Pnt[] unidirPnts)
		{
			var ranges = new List<CM18FwFuncConf.UnidirPntRange>();
			if (unidirPnts.Length > 0)
			{
				unidirPnts = unidirPnts.OrderBy(o => o.idx).ToArray();
				int startIdx = unidirPnts.First().idx;
				int endIdx = unidirPnts.Last().idx;
				var  curr = new CM18FwFuncConf.UnidirPntRange() {start = startIdx, end = startIdx};
				ranges.Add(curr);
				// The first item equals curr.end, so it neither extends the run nor starts a new
				// one.
				foreach (var item in unidirPnts)
					if (item.idx == curr.end + 1)
						curr.end += 1;
					else if (item.idx != curr.end)
					{
						curr = new CM18FwFuncConf.UnidirPntRange() {start = item.idx, end = item.idx};
						ranges.Add(curr);
					}
			}
			cfg.UnidirPntRanges = ranges.ToArray();
		}

		/// <summary>
		/// Sets default values of ProtConf points from the protection-configuration values. Each
		/// value must match an existing point and a tree node by "{DS}.{DP}", otherwise it throws.
		/// Nodes unsupported by fwVer are skipped. Enum nodes get the English value name and bool
		/// nodes get "1"/"0". Any other editor type throws.
		/// </summary>
		static void  SetProtConfPntValues(CM18FwFuncConf cfg, CM18ProtConfWrapper stngsProtConf, System.Version fwVer,StructTreeNode[] nodes)
		{
			foreach (var item in stngsProtConf.GetValues())
			{
				var cmPnt = Helper.Fill("{0}.{1}", item.DS, item.DP);
				var pnt = cfg.Points.FirstOrDefault(o => o.cmPnt == cmPnt);
				if (pnt != null)
				{
					var treeNode = nodes.FirstOrDefault(o => o.LastDS + "." + o.LastDP == cmPnt);
					if (treeNode != null)
					{
						if (treeNode.IsSupported(fwVer))
						{
							if (treeNode.EditorTypeId == eEditorTypes.Enum)
							{ //Enum
								// The editor type comes from the tree node, not from the point's
								// valType.
								EnumVal enumVal = treeNode.EnumType.GetValue(item.AsInt, true);
								pnt.dfltVal = enumVal.NameEN;
							}
							else if (treeNode.EditorTypeId == eEditorTypes.Bool)
							{ //bool
								pnt.dfltVal = item.AsBool ? "1" : "0";
							}
							else
								throw new Exception(Helper.Fill("Unsupported ProtConf-node editor type={0}, {1}", treeNode.EditorTypeId, treeNode.FullPath));
						}
					}
					else throw new Exception( Helper.Fill("Device profile node for cmPnt='{0}' not found", cmPnt));
				}
				else throw new Exception( Helper.Fill("Coresponding ProtConf-point for cmPnt='{0}' not found", cmPnt));
			}
		}
		/// <summary>
		/// Turns every Bool point outside "Prot.Conf." into an enum point using the checkbox enum
		/// and clears its numeric and length limits. This runs before SetProtConfPntValues, which
		/// relies on ProtConf points still being Bool.
		/// </summary>
		static void FixBoolPnts(CM18FwFuncConf cfg, EnumType enumMmiCheckbox)
		{
			foreach (var pnt in cfg.Points)
			{
				if (pnt.valType == CM18FwFuncConf.ePntValType.Bool && !pnt.cmPnt.StartsWith("Prot.Conf."))
				{
					pnt.valType = CM18FwFuncConf.ePntValType.Enum;
					pnt.min = null;
					pnt.max = null;
					pnt.step = null;
					pnt.maxLen = null;
					String val = "False";
					// "true" in any letter case or "1" maps to the "True" value; anything else
					// maps to "False".
					if (pnt.dfltVal.StrCmpI("True") || pnt.dfltVal == "1")
						val = "True";
					pnt.dfltVal = enumMmiCheckbox.GetValue(val, true).NameEN;
					pnt.enumType = enumMmiCheckbox.Alias;
				}
			}
		}

		/// <summary>
		/// Builds the full configuration in a required order. Indication points come first and take
		/// the lowest indexes, then control, then settings. Unidirectional ranges follow settings
		/// because they read the assigned indexes. Uniqueness is checked before enums and logs are
		/// added. Log parameter indexes start after the last protection-group range, so the
		/// settings must yield a "Prot" group.
		/// </summary>
		internal static CM18FwFuncConf CreateFwFuncConf(CMFuncConf funcConf, System.Version fwVer, Metabase meta, out Dictionary<String, Translation> strings)
		{ //generate cfg params
			var cfgDat = new CM18FwFuncConf();

			strings = new Dictionary<String, Translation>();

			// The checkbox enum is registered up front because FixBoolPnts uses it without going
			// through SetPntEdCfg.
			Dictionary<EnumType, UsedEnumInfo> usedEnums = new Dictionary<EnumType, UsedEnumInfo>();
			{ //add required enums from metabase
				var enumMmiCheckbox = meta.GetSysEnum(eDevSeries.Devices, eSysEnums.CfgCheckbox);
				usedEnums.Add(enumMmiCheckbox, new UsedEnumInfo(enumMmiCheckbox));
			}

			CM18ProtConfWrapper protConfWrapper = new CM18ProtConfWrapper(funcConf, fwVer ==null ? null :fwVer.ToString(), eCMSettingsKinds.Undefined);

			//generate indication points
			{
				var tsDevInd = StructTreeCache.GetPreloded(eSysStructs.DevStatus, eDevSeries.Devices);
				var indPnts = CreateGenericFwPnts(tsDevInd, tsDevInd.Nodes, fwVer, funcConf, meta, usedEnums);
				AddIndPnts(cfgDat, indPnts);
			}

			{ //generate control points
				StructTree tsDevCtrl = StructTreeCache.Get(eSysStructs.DevControl, eDevSeries.Devices, meta);
				var ctrlPnts = CreateGenericFwPnts(tsDevCtrl, tsDevCtrl.Nodes, fwVer, funcConf, meta, usedEnums);
				AddControlPnts(cfgDat, ctrlPnts);
			}

			{ // generate settings points
				StructTree tsDevStngs = StructTreeCache.GetPreloadedStngsTree(eDevSeries.Devices); //All settings structs filtered by DEV series
				StructTreeNode[] allNodes = tsDevStngs.FilterNodes(true, false, false);

				var stngsPnts = new List<CM18FwFuncConf.Pnt>();

				IEnumerable<CM18FwFuncConf.Pnt> stngsPnts1 = CreateGenericFwPnts(tsDevStngs, allNodes, fwVer, funcConf, meta, usedEnums);
				IEnumerable<CM18FwFuncConf.Pnt> stngsPnts2 = CreateMESensorCfgFwPnts(allNodes, meta);
				stngsPnts.AddRange(stngsPnts1);
				stngsPnts.AddRange(stngsPnts2);

				CM18FwFuncConf.Pnt[]  unidirPnts;
				// Group-1 points are added after the generic and sensor points, so they come last
				// within their prefix group.
				IEnumerable<CM18FwFuncConf.Pnt> stngsPnts3 = CreateProtGroup1FwPnts(tsDevStngs, allNodes, fwVer, funcConf, meta, usedEnums, out unidirPnts);

				stngsPnts.AddRange(stngsPnts3);

				AddStngsPnts(cfgDat, stngsPnts);
				CreateUnidirPntRanges(cfgDat, unidirPnts);

				// settings swithch modes
				cfgDat.SwMods= CreateSwMods(	allNodes);

				var mmiCheckbox = meta.GetSysEnum(eDevSeries.Devices, eSysEnums.CfgCheckbox);
				// Runs after SetPntEdCfg has registered all enums, and the checkbox enum was
				// already registered at the start.
				FixBoolPnts(cfgDat, mmiCheckbox);
				SetProtConfPntValues(cfgDat, protConfWrapper, fwVer, allNodes);
			} // generate settings points

			// Runs after FixBoolPnts and SetProtConfPntValues; neither adds points, so the check
			// covers the final point set.
			CheckPntsUniquie(cfgDat);

			cfgDat.Enums = CreateEnums(usedEnums, fwVer, meta);

			{ // logs desc
				// Example: group 4 ending at 699 makes the first log parameter index 700.
				Int32 paramPntIdx = cfgDat.ProtGrpsRanges.Last().end+1;
				cfgDat.Logs = CreateLogs(funcConf, fwVer, meta, ref paramPntIdx, strings);
			} //logs desc

			//override some points
			{
				// Identification defaults come from the configuration's name and version text,
				// with "?" when the version is null.
				cfgDat.SetPntDfltVal("IDC.Ident.BaseCfg_Id", funcConf.Name);
				cfgDat.SetPntDfltVal("IDC.Ident.ChldCfg_Id", Helper.Fill("ver.{0}", funcConf.sVersion ?? "?"));
			}

			return cfgDat;
		} //generate cfg params


		/// <summary>
		/// Writes the archive at path, replacing any existing file. It holds the serialized
		/// configuration, the menu produced by MmiMenuGenerator (which receives the strings
		/// collected while building the config) and every non-directory entry of the templates zip.
		/// Entry names and modification times from the templates are kept.
		/// </summary>
		public static void CreateAndSaveFwConf(String path, CMFuncConf funcConf, System.Version fwVer, Metabase meta, String templatesZipPath)
		{
			Dictionary<String, Translation> strings;
			CM18FwFuncConf fwCfg = CreateFwFuncConf(funcConf, fwVer, meta, out strings);

			if (File.Exists(path))
				File.Delete(path);

			using (ZXL.ZipFile z = new ZXL.ZipFile(path, Encoding.UTF8))
			{
				z.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
				// The config XML is added first, before the menu and template entries, under a
				// fixed entry name.
				z.AddEntry("cfg/cm18_cfg.xml", fwCfg.SerializeToString(false, false, forceEmptyNode:true), Encoding.UTF8);

				MmiMenuGenerator mmiGen = new MmiMenuGenerator(fwVer, funcConf, meta, false);
				mmiGen.Create(strings);
				mmiGen.Save(z);

				using (ZXL.ZipFile zTpl = new ZXL.ZipFile(templatesZipPath))
				{
					foreach (ZXL.ZipEntry item in zTpl.Entries)
						if (!item.IsDirectory)
						{
							using (var stream = new MemoryStream())
							{
								item.Extract(stream);
								stream.Position = 0;
								var newEntry = z.AddEntry(item.FileName, stream.ToArray());
								newEntry.LastModified = item.LastModified;
							}
						}
				} //using templates

				// Nothing is written to disk until Save, so an exception earlier inside the using
				// block leaves no new archive.
				z.Save();
			}
		}
	}
}

/*
 * Builds one node of a device-series structure tree from either a struct type or a struct member,
 * and resolves which Override records apply to the node. Resolution either scans the member's
 * overrides, matching each ParentPath as a suffix of the node's Path and preferring higher path
 * levels, or takes override ids from a NodeOvrCache record that CreateOvrCacheRec produces. The
 * chosen overrides then drive Variants, LastEditor, the Last* values, the base scale and the
 * integer DS/DP forms, in that order. Firmware dependency is computed last and, for Spin and
 * TimeSpan editors, fills per-firmware scale or units lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using MellaVan.Data.DAL;

namespace MellaVan.Data.Dto
{
	public class StructTreeNode : StructMember
	{
		#region overrides
		/// <summary>
		/// Each of the five override fields holds the Override chosen for one aspect (visibility,
		/// enable, editor, DS, DP); null means the node's own value applies or no condition exists,
		/// and several fields may hold the same Override.
		/// </summary>
		private Override _visibleOverride;
		/// <summary>
		/// Set only by SetFwDependency from the resolved Visible expression; IsFwDependent combines
		/// this flag with the Enable and Editor flags.
		/// </summary>
		private bool _hasVisibleFwDependency;
		private Override _enableOverride;
		private bool _hasEnableFwDependency;
		[TypeConverter(typeof(ExpandableObjectConverter))]
		private Override _editorOverride;
		private bool _hasEditorFwDependency;
		private Override _dsOverride;
		/// <summary>
		/// Integer form of LastDS, filled only for Tgc and Nt series (CM15, RC5); stays null elsewhere and when
		/// LastDS is empty.
		/// </summary>
		private int? _iLastDS;
		private Override _dpOverride;
		private int? _iLastDP;
		#endregion
		/// <summary>
		/// Stays null until InitScaleByFwIfNeeded adds the first firmware-dependent variant;
		/// GetScaleByFw hands out a copy as an array, or null.
		/// </summary>
		private List<ScaleAndCondGroup> _scaleByFw; //FirmwareDependent property
		private int? _scale; // base scale or Last scale for NumericEditor
		private List<ValUnitsVerRange> _valUnitsByFw; //FirmwareDependent property
		/// <summary>
		/// Cache for FullPath, filled on first read and never reset; Clone copies it along with the
		/// other fields.
		/// </summary>
		private string _fullPath = null;
		/// <summary>
		/// Used only by CreateDummy; such a node has just Alias and Path, NodeId 0 and no resolved
		/// overrides.
		/// </summary>
		private StructTreeNode() {}
		/// <summary>
		/// Node for a struct type itself: no override field is set here, so every Last* value comes
		/// from the node's own fields, and a missing name translation id becomes -1.
		/// </summary>
		public StructTreeNode(StructType s, int nodeId, int? parentNodeId, int level, string path) {
			NodeId = nodeId;
			ParentNodeId = parentNodeId;
			Level = level;
			Path = path;
			DevSeries = s.DevSeriesId;
			Alias = s.Alias;
			AtomTypeId = eAtomTypes.Struct;
			Description = s.Description;
			DescrTranslId = s.DescrTranslId;
			Name = s.Name;
			NameTranslId = s.NameTranslId ?? -1;
			StructType = s;
			StructTypeId = s.Id;

			//other properties default value
		}
		public StructTreeNode(StructMember m, int nodeId, int parentNodeId, int level, string path, eDevSeries devSeries, TreeOvrCache ovrCache) {
			NodeId = nodeId;
			ParentNodeId = parentNodeId;
			Level = level;
			Path = path;
			DevSeries = devSeries;
			Alias = m.Alias;
			AtomTypeId = m.AtomTypeId;
			Description = m.Description;
			DescrTranslId = m.DescrTranslId;
			Designation = m.Designation;
			DP = m.DP;
			DPEnum = m.DPEnum;
			DPEnumItem = m.DPEnumItem;
			DS = m.DS;
			DSEnum = m.DSEnum;
			DSEnumItem = m.DSEnumItem;
			UDDGSignalId = m.UDDGSignalId;
			VT = m.VT;

            CopyFwCondition(m);

			Readonly = m.Readonly;
			Hidden = m.Hidden;
			BuildTypeId = m.BuildTypeId;
			EditorConfig = m.EditorConfig;
			EditorId = m.EditorId;
			EditorTypeId = m.EditorTypeId;
			EnumType = m.EnumType;
			EnumTypeId = m.EnumTypeId;
			Id = m.Id;
			Name = m.Name;
			NameTranslId = m.NameTranslId;
			OldAlias = m.OldAlias;
			OldPropId = m.OldPropId;
			Position = m.Position;
			StructId = m.StructId;
			StructType = m.StructType;
			StructTypeId = m.StructTypeId;
			UnitsId = m.UnitsId;
			Units = m.Units;
			NewAlias = m.NewAlias;
			ObjVerMin = m.ObjVerMin;
			ObjVerMax = m.ObjVerMax;
			IsWkeName = m.IsWkeName;
			IsWkeDescr = m.IsWkeDescr;
			DependentReset = m.DependentReset;
			Configurable = m.Configurable;
			NameMMItranslId = m.NameMMItranslId;
			NameMMI = m.NameMMI;

			NodeOvrCache cache = default;
			// Find reports whether a cached record exists for this node id; with no cache at all
			// the path scan in SetOverrides is used.
			var ovr = ovrCache != null && ovrCache.Find(nodeId, out cache); // создание вариативных членов

			if (ovr) {
				// Calls base.SetOverrides rather than this class's override, which would rerun the
				// path scan; the cached ids then pick the overrides directly.
				base.SetOverrides(m.Overrides);
				SetOverridesFromCache(cache);
			}
			else SetOverrides(m.Overrides);
			// Must run after override resolution, because it reads VisibleExpr, EnableExpr and
			// EditorExpr, which come from the chosen overrides.
			SetFwDependency();
		}
		public static StructTreeNode CreateDummy(string alias, string path) => new StructTreeNode {
			Alias = alias,
			Path = path
		};
		/// <summary>
		/// Picks overrides by the ids stored in a cache record; an id of 0 means none was chosen,
		/// which the &gt; 0 checks skip.
		/// </summary>
		private void SetOverridesFromCache(NodeOvrCache cache) {
			foreach (var ovr in Overrides) {
				if (cache.EditorId > 0 && ovr.Id == cache.EditorId) {
					_editorOverride = ovr;
				}
				if (cache.EnableId > 0 && ovr.Id == cache.EnableId) {
					_enableOverride = ovr;
				}
				if (cache.VisibleId > 0 && ovr.Id == cache.VisibleId) {
					_visibleOverride = ovr;
				}
				if (cache.DSId > 0 && ovr.Id == cache.DSId) {
					_dsOverride = ovr;
				}
				if (cache.DPId > 0 && ovr.Id == cache.DPId) {
					_dpOverride = ovr;
				}
			}

			// Same order as in SetOverrides; see the comment there.
			Variants = GetVariants(_editorOverride);
			LastEditor = GetLastEditor();

			_scale = CalcScale();

			CalcLastDSasInt();
			CalcLastDPasInt();
		}

		#region devseries properties (не принадлежат исходным данным БД)
		public int NodeId { get; private set; }
		public int? ParentNodeId { get; set; }
		public int Level { get; private set; }
		public string Path { get; private set; }
		public eDevSeries DevSeries { get; private set; }
		public long TreeId { get; set; }
		#endregion

		#region override overrides

		internal override void  SetOverrides(Override[] ovrs) {
			base.SetOverrides(ovrs);

			CalcOverrides();

			// Variants and LastEditor come first because CalcScale reads both; the DS/DP integers
			// come last because they read LastDS and LastDP, which depend on the chosen overrides.
			Variants = GetVariants(_editorOverride);
			LastEditor = GetLastEditor();

			_scale = CalcScale();

			CalcLastDSasInt();
			CalcLastDPasInt();
		}
		/// <summary>
		/// For each aspect, picks the matching override with the highest ParentPathLevel, with a
		/// null ParentPath as fallback. ParentPathLevel is filled by Override.CalcParentPathLevel
		/// and must be computed beforehand; left at 0 it never beats the starting priority of 0, so
		/// path-specific overrides would not be chosen.
		/// </summary>
		private void CalcOverrides() {
			if (Overrides == null || Overrides.Length == 0)
				return;

			// Nodes without a parent id or path, such as a dummy, get no override.
			if (ParentNodeId == null || Path == null)
				return;

			// что уже найдено
			var visibleOverridePriority = 0;
			var enableOverridePriority = 0;
			var editorOverridePriority = 0;
			var dsOverridePriority = 0;
			var dpOverridePriority = 0;

			// If several overrides have a null ParentPath, the last one in the array is kept.
			Override lastOvr = null; // override, у которого parentPath == null

			foreach (var ovr in Overrides) {
				if (ovr.ParentPath != null) {
					var parentPathLvl = ovr.ParentPathLevel;
					// Ordinal suffix test against the node's Path. Example: Path "Root.Dev.Ch1"
					// matches ParentPath "Dev.Ch1" (one dot, level 1) and "Ch1" (no dots, also
					// level 1); on a tie the earlier one in the array stays, because the
					// comparison is strict.
					if (Path.EndsWith(ovr.ParentPath, StringComparison.Ordinal)) {
						// An aspect is taken only from an override that actually sets it, so one
						// node can combine aspects from different overrides.
						if (ovr.VisibleExprId != null && parentPathLvl > visibleOverridePriority) {
							_visibleOverride = ovr;
							visibleOverridePriority = parentPathLvl;
						}
						if (ovr.EnableExprId != null && parentPathLvl > enableOverridePriority) {
							_enableOverride = ovr;
							enableOverridePriority = parentPathLvl;
						}
						if ((ovr.EditorId != null || ovr.EditorExprId != null) && parentPathLvl > editorOverridePriority) {
							_editorOverride = ovr;
							editorOverridePriority = parentPathLvl;
						}
						if (ovr.DS != null && parentPathLvl > dsOverridePriority) {
							_dsOverride = ovr;
							dsOverridePriority = parentPathLvl;
						}
						if (ovr.DP != null && parentPathLvl > dpOverridePriority) {
							_dpOverride = ovr;
							dpOverridePriority = parentPathLvl;
						}
					}
				} else
					lastOvr = ovr;
			}
			// The fallback fills only aspects for which no path match raised the priority above 0.
			if (lastOvr != null) {
				if (visibleOverridePriority == 0 && lastOvr.VisibleExprId != null)
					_visibleOverride = lastOvr;
				if (enableOverridePriority == 0 && lastOvr.EnableExprId != null)
					_enableOverride = lastOvr;
				if (editorOverridePriority == 0 && (lastOvr.EditorId != null || lastOvr.EditorExprId != null))
					_editorOverride = lastOvr;
				if (dsOverridePriority == 0 && lastOvr.DS != null)
					_dsOverride = lastOvr;
				if (dpOverridePriority == 0 && lastOvr.DP != null)
					_dpOverride = lastOvr;
			}
		}

		/// <summary>
		/// Наличие условия Visible
		/// </summary>
		public bool HasVisibleExpr => _visibleOverride != null && _visibleOverride.VisibleExprId != null;
		/// <summary>
		/// Условие Visible
		/// </summary>
		public Expr VisibleExpr => !HasVisibleExpr ? null : _visibleOverride.VisibleExpr;
		/// <summary>
		/// Наличие условия Enable
		/// </summary>
		public bool HasEnableExpr => _enableOverride != null && _enableOverride.EnableExprId != null;
		/// <summary>
		/// Условие Enable
		/// </summary>
		public Expr EnableExpr => !HasEnableExpr ? null : _enableOverride.EnableExpr;
		/// <summary>
		/// Наличие условия переопределения Editor
		/// </summary>
		public bool HasEditorExpr => _editorOverride != null && _editorOverride.EditorExprId.HasValue;
		/// <summary>
		/// Условие Editor
		/// </summary>
		public Expr EditorExpr => !HasEditorExpr ? null : _editorOverride.EditorExpr;
		/// <summary>
		/// При наличии переопределения с ссылкой на вариативное выражение (Expr) - возвращает EditorVariant[] иначе null
		/// </summary>
		public EditorVariant[] Variants { get; private set; }
		/// <summary>
		/// При наличии переопределения с ссылкой на Editor - возвращает Editor иначе null
		/// </summary>
		public Editor LastEditor { get; private set; }
		/// <summary>
		/// Returns the variant list only for a variative editor expression; a non-variative
		/// expression, or no expression id, gives null. An expression id whose Expr is not loaded,
		/// or a variative Expr with null or empty variants, throws.
		/// </summary>
		private static EditorVariant[] GetVariants(Override ovr) =>
			ovr != null && ovr.EditorExprId != null
				? ovr.EditorExpr == null
					? throw new Exception("EditorExpr is NULL")
					: ovr.EditorExpr.ExprTypeId == eExprTypes.Variative
						? ovr.EditorExpr.Variants == null
							? throw new Exception("Variants is NULL")
							: ovr.EditorExpr.Variants.Length == 0
								? throw new Exception("Variants is empty")
								: ovr.EditorExpr.Variants
						: null
				: null;
		/// <summary>
		/// An editor override with an expression yields null when the expression is variative,
		/// because editors then come from Variants, and throws for any other expression type.
		/// Without an expression the override must carry a loaded EditorConfig. With no editor
		/// override, the node's own EditorConfig is used when EditorId is set.
		/// </summary>
		private Editor GetLastEditor() {
			if (_editorOverride != null) {
				if (_editorOverride.EditorExprId != null) {
					if (_editorOverride.EditorExpr.ExprTypeId == eExprTypes.Variative)
						return null;
					throw new Exception(Helper.Fill("Expression {0} cannot be used to bind editor settings", _editorOverride.EditorExpr.ExprTypeId));
				}

				if (_editorOverride.EditorConfig != null)
					return _editorOverride.EditorConfig;
				throw new NullReferenceException("override for EditorConfig not initialized");

			}

			if (EditorId != null) {
				if (EditorConfig == null)
					throw new NullReferenceException("base EditorConfig not initialized");
				return EditorConfig;
			}
			return null;
		}

		/// <summary>
		/// Признак переопределения той или иной составляющей в указанном узле
		/// </summary>
		public bool IsOverriden => _visibleOverride != null || _enableOverride != null || _editorOverride != null || _dsOverride != null || _dpOverride != null;

		/// <summary>
		/// Признак наличия переопределённой обвязки над параметром
		/// </summary>
		public bool HasBinding => HasEditorExpr || HasEnableExpr || HasVisibleExpr;
		/// <summary>
		/// Признак определенных DS и DP
		/// </summary>
		public bool HasDSDP => !IsTypeOfStruct && !Helper.IsEmpty(LastDS) && !Helper.IsEmpty(LastDP);
		/// <summary>
		/// Признак перекрытия DS (DsOverriden)
		/// </summary>
		public bool HasDSOverride => _dsOverride != null;
		/// <summary>
		/// DS последнего переопределения или обычный
		/// </summary>
		public string LastDS => _dsOverride == null ? DS : _dsOverride.DS;
		/// <summary>
		/// DS в числовом формате (int)
		/// </summary>
		public int? iLastDS => _iLastDS;
		/// <summary>
		/// Enum из override-тэга или обычный
		/// </summary>
		public string LastDSEnum => _dsOverride == null ? DSEnum : _dsOverride.DSEnum;
		/// <summary>
		/// EnumItem из override-тэга или обычный
		/// </summary>
		public string LastDSEnumItem => _dsOverride == null ? DSEnumItem : _dsOverride.DSEnumItem;
		/// <summary>
		/// Признак перекрытия DP (DpOverriden)
		/// </summary>
		public bool HasDPOverride => _dpOverride != null;
		/// <summary>
		/// DP последнего переопределения или обычный
		/// </summary>
		public string LastDP => _dpOverride == null ? DP : _dpOverride.DP;
		public int? iLastDP => _iLastDP;
		/// <summary>
		/// Enum из override-тэга или обычный
		/// </summary>
		public string LastDPEnum => _dpOverride == null ? DPEnum : _dpOverride.DPEnum;
		/// <summary>
		/// EnumItem из override-тэга или обычный
		/// </summary>
		public string LastDPEnumItem => _dpOverride == null ? DPEnumItem : _dpOverride.DPEnumItem;
		/// <summary>
		/// UDDGSignalId последнего переопределения или обычный
		/// </summary>
		public int? LastUDDGSignalId {
			// A DS override wins over a DP override, then the node's own value; these are the
			// overrides chosen for DS and DP, not ones picked by UDDGSignalId itself.
			get {
				if (_dsOverride != null && _dsOverride.UDDGSignalId != null)
					return _dsOverride.UDDGSignalId;
				if (_dpOverride != null && _dpOverride.UDDGSignalId != null)
					return _dpOverride.UDDGSignalId;
				return UDDGSignalId;
			}
		}
		/// <summary>
		/// OldPropId последнего переопределения или обычный
		/// </summary>
		public int? LastOldPropId {
			// Same precedence as LastUDDGSignalId: DS override, DP override, own value.
			get {
				if (_dsOverride != null && _dsOverride.OldPropId != null)
					return _dsOverride.OldPropId;
				if (_dpOverride != null && _dpOverride.OldPropId != null)
					return _dpOverride.OldPropId;
				return OldPropId;
			}
		}
		/// <summary>
		/// OldAlias последнего переопределения или обычный
		/// </summary>
		public string LastOldAlias {
			// Same precedence as LastUDDGSignalId: DS override, DP override, own value.
			get {
				if (_dsOverride != null && _dsOverride.OldAlias != null)
					return _dsOverride.OldAlias;
				if (_dpOverride != null && _dpOverride.OldAlias != null)
					return _dpOverride.OldAlias;
				return OldAlias;
			}
		}

		/// <summary>
		/// A ConditionGroup on the expression decides alone; otherwise any variant with a
		/// firmware-dependent group makes the whole expression dependent.
		/// </summary>
		private static bool HasFwDependency(Expr expr) {
			if (expr == null) return false;
            if (expr.ConditionGroup != null)
                return expr.ConditionGroup.IsFirmwareDependent;
            if (expr.Variants != null)
				foreach (var o in expr.Variants)
					if (o.ConditionGroup != null && o.ConditionGroup.IsFirmwareDependent)
						return true;
			return false;
		}
		/// <summary>
		/// Определяет наличие зависимостей от версии прошивки
		/// </summary>
		private void SetFwDependency() {
			_hasVisibleFwDependency = HasFwDependency(VisibleExpr);
			_hasEnableFwDependency = HasFwDependency(EnableExpr);
			_hasEditorFwDependency = HasFwDependency(EditorExpr);

			// Per-firmware lists are built only when the editor expression is firmware dependent:
			// Spin editors get scales, TimeSpan editors get units.
			if (_hasEditorFwDependency && EditorTypeId == eEditorTypes.Spin) InitScaleByFwIfNeeded();
			else if (_hasEditorFwDependency && EditorTypeId == eEditorTypes.TimeSpan) InitValUnitsByFwIfNeeded();
		}

		/// <summary>
		/// Признак наличия FW-зависимостей
		/// </summary>
		public bool IsFwDependent => _hasEnableFwDependency || _hasVisibleFwDependency || _hasEditorFwDependency;

		internal ScaleAndCondGroup[] GetScaleByFw() => _scaleByFw?.ToArray();
		private void InitScaleByFwIfNeeded() {
			// Runs only when the variants disagree on scale, e.g. scales 1, 10, 10 give two
			// distinct values. Only firmware-dependent variants are stored, and IsScaleFwDependent
			// turns true with the first one, so the flag stays false if none is firmware
			// dependent.
			if (EditorTypeId == eEditorTypes.Spin && EditorExpr.Variants.Select(o => o.EditorConfig.NumericEditor.Scale).Distinct().Count() > 1)
				foreach (var isc in EditorExpr.Variants.Where(o => o.ConditionGroup != null && o.ConditionGroup.IsFirmwareDependent)
					.Select(o => new ScaleAndCondGroup(o.EditorConfig.NumericEditor.Scale, o.ConditionGroup)))
					if (_scaleByFw == null) {
						_scaleByFw = new List<ScaleAndCondGroup>();
						IsScaleFwDependent = true;
						_scaleByFw.Add(isc);
					}
					else
						_scaleByFw.Add(isc);
		}
		/// <summary>
		/// Признак того, что масштаб зависит от версии прошивки
		/// </summary>
		[XmlIgnore]
		public bool IsScaleFwDependent { get; private set; }
		/// <summary>
		/// Base scale for Spin editors: the first variant's scale when variants exist, otherwise
		/// LastEditor's; null for other editor types or when neither exists. The else belongs to
		/// the inner if.
		/// </summary>
		private int? CalcScale() {
			if (EditorTypeId == eEditorTypes.Spin)
				if (Variants != null)
					return Variants[0].EditorConfig.NumericEditor.Scale;
				else if (LastEditor != null)
					return LastEditor.NumericEditor.Scale;
			return null;
		}
		/// <summary>
		/// Масштаб с учетом зависимости от прошивки
		/// </summary>
		public int? GetScale(Version fwVer) => IsScaleFwDependent ? ScaleAndCondGroup.GetScale(fwVer, _scaleByFw) ?? _scale : _scale;


		/// <summary>
		/// Возвращает зависимости единиц измерения от версий прошивок
		/// </summary>
		internal ValUnitsVerRange[] GetValUnitsByFw() => _valUnitsByFw?.ToArray();
		private void InitValUnitsByFwIfNeeded() {
			// Works like InitScaleByFwIfNeeded but for TimeSpan units: each firmware-dependent
			// variant becomes a range between its group's FWMin and FWMax.
			if ((EditorTypeId == eEditorTypes.TimeSpan) && EditorExpr.Variants.Select(o => o.EditorConfig.TimeSpanEditor.ValUnits).Distinct().Count() > 1)
				foreach (var re in from o in EditorExpr.Variants
								   where o.ConditionGroup != null && o.ConditionGroup.IsFirmwareDependent
								   let tsec = o.EditorConfig.TimeSpanEditor
								   let range = new ValUnitsVerRange(tsec, o.ConditionGroup.FWMin, o.ConditionGroup.FWMax)
								   select range)
					if (_valUnitsByFw == null) {
						_valUnitsByFw = new List<ValUnitsVerRange>();
						IsValUnitsFwDependent = true;
						_valUnitsByFw.Add(re);
					}
					else
						_valUnitsByFw.Add(re);
		}
		/// <summary>
		/// Признак того, что единицы измерения зависят от версии прошивки
		/// </summary>
		[XmlIgnore]
		public bool IsValUnitsFwDependent { get; private set; }
		/// <summary>
		/// Параметры единиц измерения и формата с учетом зависимости от прошивки
		/// </summary>
		public TimeSpanEdit GetTimeSpanValUnits(Version fwVer) {
			// A matching firmware range wins; otherwise the first variant's or LastEditor's
			// settings are used, and a node with neither throws.
			if (IsValUnitsFwDependent) {
				var tsce = ValUnitsVerRange.GetRange(fwVer, _valUnitsByFw);
				if (tsce != null) return tsce.Config;
			}
			return Variants != null
				? Variants[0].EditorConfig.TimeSpanEditor
				: LastEditor != null
					? LastEditor.TimeSpanEditor
					: throw new Exception(Helper.Fill("TimeSpanParams are not found for {0}", this));
		}
		public string GetTimeSpanValFormat(Version fwVer) {
			var vu = GetTimeSpanValUnits(fwVer);
			return vu?.Format;
		}
		/// <summary>
		/// проверяет что бит или enum в виде bool
		/// </summary>
		public bool IsBoolean => EditorTypeId == eEditorTypes.Checkbox || (EditorTypeId == eEditorTypes.None && EnumType != null && EnumType.IsBoolean);
		#endregion

		#region static helpers methods
		/// <summary>
		/// Null parts become empty: ("Root", "X") gives "Root.X", (null, "X") gives ".X".
		/// </summary>
		public static string GetFullPath(string path, string alias) => (path ?? "") + '.' + (alias ?? "");
		/// <summary>
		/// Определяет к какому узлу (структуре) "относится" указанный узел.
		/// Т.е. "содержится" ли в этом узле или это сам узел или это параметр этой структуры.
		/// </summary>
		public static bool IsNodeBelongsTo(StructTreeNode node, string stngsRootMemberAlias) {
			// Example with alias "Ch": Alias "Ch" matches, Path "Root.Ch" (a node directly under
			// Ch) matches, Path "Root.Ch.Sub" matches; the leading dot keeps "Root.XCh" from
			// matching.
			if (node == null || Helper.IsEmpty(stngsRootMemberAlias)) return false;
			if (node.Alias == stngsRootMemberAlias) return true; // корневой узел
			if (node.Path.EndsWith("." + stngsRootMemberAlias)) return true; // сам узел
			if (node.Path.Contains("." + stngsRootMemberAlias + ".")) return true; // "глубокий" вариант
			return false;
		}
		#endregion

		[XmlIgnore]
		public string FullPath => _fullPath ?? (_fullPath = GetFullPath(Path, Alias));

		/// <summary>
		/// Stores the chosen override ids so a later build can pass them in through TreeOvrCache
		/// and skip the path scan; 0 stands for none, which SetOverridesFromCache skips.
		/// </summary>
		public NodeOvrCache CreateOvrCacheRec() => new NodeOvrCache {
			Id = NodeId,
			EditorId = _editorOverride == null ? 0 : _editorOverride.Id, // 0 - override не задан
			EnableId = _enableOverride == null ? 0 : _enableOverride.Id,
			VisibleId = _visibleOverride == null ? 0 : _visibleOverride.Id,
			DSId = _dsOverride == null ? 0 : _dsOverride.Id,
			DPId = _dpOverride == null ? 0 : _dpOverride.Id
		};

		/// <summary>
		/// Вычисляет DS, DP в числовом формате
		/// </summary>
		private int? CalcLastDSDPasInt(string val) => DevSeries.In(eDevSeries.Tgc, eDevSeries.Nt)
			? Helper.IsEmpty(val) ? null : (int?)int.Parse(val)
			: null;
		/// <summary>
		/// Only Tgc and Nt series get an integer; there an empty value gives null and a non-numeric
		/// one makes int.Parse throw FormatException.
		/// </summary>
		internal void CalcLastDSasInt() => _iLastDS = CalcLastDSDPasInt(LastDS);
		internal void CalcLastDPasInt() => _iLastDP = CalcLastDSDPasInt(LastDP);

		/// <summary>
		/// Without a Path the inherited text is used instead of FullPath.
		/// </summary>
		public override string ToString()  => Path == null ? base.ToString() : FullPath;
		/// <summary>
		/// Shallow copy: override references, the scale and units lists and the cached FullPath are
		/// shared with the source. Only NodeId can be replaced; Path stays the same, so the cached
		/// FullPath still matches.
		/// </summary>
		public StructTreeNode Clone(int? nodeId = null) {
			var inst = (StructTreeNode)MemberwiseClone();
			if (nodeId != null) inst.NodeId = nodeId.Value;
			return inst;
		}
	}
}

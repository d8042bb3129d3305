/*
 * Adapts a CM15SysState record to the ICMSettings and ICMSysState interfaces so it can be read
 * like any other recloser settings source. It is read-only: SetVal does nothing, and the save,
 * merge, change and TCC members throw NotSupportedException. Instances come from the constructors
 * or from the static Load path, which reads the state file and takes the caller's recloser type
 * and subfunction only where the file lacks them. The ICMSettings GetVal resolves a tree node by
 * its last DS/DP pair and caches the result per node id in _valCache.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.TCC;
using MellaVan.Data;
using MellaVan.Data.Dto;

namespace OBDETO.CM15
{
	/// <summary>Class that wraps CM15SysState structure that implements ICMSettings interface to unite interface of all connected
	/// recloser devices regardless their type or manufacturer.
	/// Intended for use with original CM15 recloser device.
	/// </summary>
	public class CM15SysStateWrapper : ICMSettings, ICMSysState
	{
		#region Public Properties

		public eCMSettingsKinds Kind { get; private set; }
		public eCM15RecloserType RecloserType { get; private set; }
		public int? SubFunc { get; private set; }

		private CM15SysState _state;

		/// <summary>
		/// Structure that holds settings.
		/// </summary>
		public CM15SysState State
		{
			get { return _state; }
			private set
			{
				// The check skips same-instance assignments, so RecloserType and SubFunc are
				// recomputed only for a new state; a null state gives type 0 and a null SubFunc.
				if (_state != value)
				{
					_state = value;
					RecloserType = (eCM15RecloserType)(value == null ? 0 : value.RCType);
					SubFunc = value?.SubFunc;
				}
			}
		} // eof State

		#endregion Public Properties

		/// <summary>
		/// Keyed by StructTreeNode.NodeId, and it may hold null entries, which later cached calls
		/// return as-is.
		/// </summary>
		Dictionary<int, ICMVal> _valCache;

		#region Constructors

		public CM15SysStateWrapper()
		{
			_valCache = new Dictionary<int, ICMVal>();
		}

		public CM15SysStateWrapper(CM15SysState state) : this()
		{
			State = state;
		}

		/// <summary>
		/// Builds an empty state that only carries the type and subfunction, and marks it TCR; the
		/// other constructors leave Kind at its default.
		/// </summary>
		public CM15SysStateWrapper(int rcType, int? subFunc = null) : this()
		{
			State = new CM15SysState { RCType = rcType, SubFunc = subFunc };
			Kind = eCMSettingsKinds.TCR;
		}

		#endregion Constructors

		/// <summary>
		/// With noCache false, a cached entry wins before any check, so a node that once returned
		/// null keeps returning null without re-checking DS/DP or throwing.
		/// </summary>
		ICMVal ICMSettings.GetVal(StructTreeNode node, System.Version fwVer, bool throwExcp, bool noCache)
		{
			if (node is null)
				return null;
			ICMVal result = null;
			if (!noCache)
			{
				if (_valCache.TryGetValue(node.NodeId, out result))
					return result;
				// The null placeholder is stored before validation, so an early return or
				// exception below leaves null cached for this node.
				_valCache.Add(node.NodeId, null);
			}
			if (!node.iLastDS.HasValue)
			{
				if (throwExcp)
					throw new Exception(Helper.Fill("DS of node '{0}' is null", node));
				return null;
			}
			if (node.LastDP == null)
			{
				if (throwExcp)
					throw new Exception(Helper.Fill("DP of node '{0}' is null", node));
				return null;
			}
			result = null;
			// DS 901 is answered from the wrapper rather than the state: DP 3 gives
			// (int)RecloserType, and DP 5 gives the CM type derived by CM15Helper.GetCMtype from
			// it, so an overridden RecloserType shows up here.
			if (node.iLastDS.Value == 901 && node.iLastDP.Value == 3)
				result = new CM15Val(node.iLastDS.Value, node.iLastDP.Value, (int)RecloserType);
			else if (node.iLastDS.Value == 901 && node.iLastDP.Value == 5)
				result = new CM15Val(node.iLastDS.Value, node.iLastDP.Value, (int)Structs.CM15Helper.GetCMtype(RecloserType, false));
			else
				result = State.GetVal(node.iLastDS.Value, node.iLastDP.Value, default(eBuildTypes));
			if (!noCache)
				_valCache[node.NodeId] = result;
			return result;
		}

		void ICMSettings.SetVal(StructTreeNode node, Version fwVer, object val, bool userChange)
		{
		}

		#region Static Methods

		static ICMSysState Load(string path, bool isHistory, int? rcType, int? subFunc)
		{
			var result = new CM15SysStateWrapper();
			result.State = CMFilename.Load<CM15SysState>(path, eWellknownObjects.wkoSysState);
			if (rcType != null && result.RecloserType == eCM15RecloserType.CrNone)
				result.RecloserType = (eCM15RecloserType)rcType.Value;
			if (subFunc != null && result.SubFunc == null)
				result.SubFunc = subFunc;
						
			// History and Native differ only in Kind; the loading itself is the same.
			result.Kind = isHistory ? eCMSettingsKinds.History : eCMSettingsKinds.Native;
			return result;
		} // eof Load(path, rcType)

		public static CM15SysStateWrapper TestLoad(string path)
		{
			return Load(path, false, null, null) as CM15SysStateWrapper;
		}

		/// <summary>
		/// Функция загрузки истории одной конфигурации рекловера. для дуальных работает для каждой фазы.
		/// </summary>
		public static ICMSysState LoadHistory(string path, int? rcType, int? subFunc)
		{
			return Load(path, true, rcType, subFunc);
		} // eof LoadHistory()

		public static bool LastSysStateExists(RecloserNode recloser)
		{
			var lss_path = recloser.GetLastSysStatePath();
			// An empty path or a missing file both mean no last state.
			return !Helper.IsEmpty(lss_path) && File.Exists(lss_path);
		}

		public static ICMSysState LoadLast(RecloserNode recloser)
		{
			var lss_path = recloser.GetLastSysStatePath();
			if (!Helper.IsEmpty(lss_path) && File.Exists(lss_path))
				return Load(lss_path, false, recloser.RCType, recloser.SubFunctionality);
			return null;
		}

		#endregion Static Methods

		DateTime? ICMSettings.GetTime(eWellknownObjects wko)
		{
			if (wko == eWellknownObjects.wkoSysState)
				return State?.Time;
			return null;
		}

		string ICMSettings.GetFwVersion(eWellknownObjects wko)
		{
			if (wko == eWellknownObjects.wkoSysState)
				return State?.FwVerStr;
			return null;
		}

		/// <summary>
		/// Unlike the node-based GetVal, both ICMSysState overloads bypass the cache and the DS 901
		/// handling and pass the build type through.
		/// </summary>
		ICMVal ICMSysState.GetVal(int ds, int dp, eBuildTypes buildType)
		{
			return State.GetVal(ds, dp, buildType);
		}

		ICMVal ICMSysState.GetVal(string ds, string dp, eBuildTypes buildType)
		{
			return State.GetVal(ds, dp, buildType);
		}

		public CM15SysStateWrapper Clone(bool clearObjVer = false)
		{
			// MemberwiseClone copies the _valCache reference as well, so the copy keeps sharing
			// the dictionary the original held until now.
			var result = (CM15SysStateWrapper)MemberwiseClone();
			if (State != null)
			{
				// Assigning the cloned state recomputes type and subfunction from its fields, so
				// the next two lines restore values that Load or SetRCType may have overridden.
				result.State = State.Clone();
				result.RecloserType = RecloserType;
				result.SubFunc = SubFunc;
				if (clearObjVer)
					result.State.ObjVersion = 0;
			}
			// The fresh dictionary goes to this instance, not to the copy.
			_valCache = new Dictionary<int, ICMVal>();
			return result;
		}

		public bool Exists(eWellknownObjects wko)
		{
			return wko == eWellknownObjects.wkoSysState;
		}

		/// <summary>
		/// The names come from storage through CM15Settings and do not depend on this wrapper's
		/// state.
		/// </summary>
		public Dictionary<int, string> GetUDNames(IWellknownObjectStorage storage)
		{
			return CM15Settings.LoadAndGetUDNames(storage);
		}

		void ICMSettings.SetRCType(int rcType)
		{
			// Only the wrapper's type changes, not State.RCType, and the cache is not cleared, so
			// DS 901 values cached earlier keep the old type.
			RecloserType = (eCM15RecloserType)rcType;
		}

		public int GetRCType()
		{
			return (int)RecloserType;
		}

		void ICMSettings.Save(IWellknownObjectStorage storage, string fwVer)
		{
			throw new NotSupportedException();
		}

		ICMValChange[] ICMSettings.GetChanges(bool notSaved)
		{
			throw new NotSupportedException();
		}

		void ICMSettings.SaveChanges(IWellknownObjectStorage storage, IEnumerable<ICMValChange> changesToSave)
		{
			throw new NotSupportedException();
		}

		List<eWellknownObjects> ICMSettings.SavePreparedFiles(RecloserNode recloser, string[] selectedPaths, IEnumerable<StructTreeNode> nodes, Metabase meta)
		{
			throw new NotSupportedException();
		}

		void ICMSettings.MergeWithLastRead(IWellknownObjectStorage storage, eWellknownObjects wko, ICMSettings lastReadStngs, StructTree cmProfile, int rcType)
		{
			throw new NotSupportedException();
		}

		TCCLibrary[] ICMSettings.GetTCCLibs() => throw new NotSupportedException();

		TCCLibrary ICMSettings.GetTCCLib(string uniqueKey) => throw new NotSupportedException();

		string ICMSettings.GetTCCLibName(string uniqueKey) => throw new NotSupportedException();

		string[] ICMSettings.GetReferencedTCCLibKeys(int rcType) => throw new NotSupportedException();

		OBDETO.Data.UDDG.UDDGData ICMSettings.GetUDDG() => throw new NotSupportedException();

		void ICMSettings.MergeChanges(int rcType, string fwVerStr) => throw new NotSupportedException();

		void ICMSettings.SetFuncConf(CMFuncConf funcConf) => throw new NotSupportedException();
		ICMSettings ICMSettings.CloneForMergeChanges() => throw new NotSupportedException();
	} // eof class CM15SysStateWrapper
} // eof namespace OBDETO.CM15

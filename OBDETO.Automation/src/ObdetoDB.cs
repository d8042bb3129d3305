/*
 * Wraps a loaded feeder database and its metabase behind one object that automation callers use to
 * create, find and delete folders, feeders and reclosers, and to read, change, compare, reset and
 * import recloser settings, journals and firmware-pack listings. Create loads or creates the
 * database on disk, then LoadMetabase loads the metabase, gives the reclosers their command blocks
 * and subscribes to their data events; Meta throws until that has run. Settings work goes through
 * settings tables (IDT) cached per recloser vId and settings object, which settings changes clear
 * through ClearDTCache. Node wrappers are cached by node Id, so repeated lookups return the same
 * wrapper object until the node is deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Linq;

using CYDENOR.Common;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using MellaVan.Data;

using OBDETO;
using OBDETO.Data;
using OBDETO.Data.TCC;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.Loaders;
using OBDETO.Automation.Exceptions;
using OBDETO.Automation.DB;

namespace OBDETO.Automation
	{
	public sealed class ObdetoDB
		{
		#region Private fields
		private readonly FeederDatabase _fdb = null;
		private Logger _logger;
		private Metabase _meta = null;

		private readonly object _dtLock;
		/// <summary>
		/// Settings tables keyed first by recloser vId, then by settings object, and guarded by
		/// _dtLock. GetDT reuses a cached table only when it already holds data of the requested
		/// settings kind.
		/// </summary>
		private readonly Dictionary<string, Dictionary<eWellknownObjects, IDT>> _dtCache;

		/// <summary>
		/// Wrapper objects keyed by node Id, filled lazily by the GetWrapped overloads and emptied
		/// by DeleteNode; no lock guards this map.
		/// </summary>
		private readonly Dictionary<int, DbObjBase> _wrappedNodes;

		private readonly object _recloserDataReceivedLock;
		/// <summary>
		/// Local time the last data of each settings object arrived, keyed by recloser Id and
		/// guarded by _recloserDataReceivedLock; written by recloser_DataReceive and read by
		/// GetReceiveTime.
		/// </summary>
		private readonly Dictionary<int, Dictionary<eWellknownObjects, DateTime>> _recloserDataReceived;

		internal readonly bool DevMode = false;
		internal readonly eBuildTypes BuildType;
		internal readonly eLangs Lang;
		#endregion

		#region ctor, static create
		private ObdetoDB(FeederDatabase fdb, Logger logger, eLangs lang, bool devMode)
			{
			_logger = logger;
			_fdb = fdb;
			DevMode = devMode;
			Lang = lang;
			// The build type is fixed here; it feeds value reads, table creation and the soft-pack
			// tag filter in GetFwVersForFactoryDefaults.
			BuildType = eBuildTypes.CYDENOR;

			_dtLock = new object();
			_dtCache = new Dictionary<string, Dictionary<eWellknownObjects, IDT>>();
			_wrappedNodes = new Dictionary<int, DbObjBase>();
			_recloserDataReceivedLock = new object();
			_recloserDataReceived = new Dictionary<int, Dictionary<eWellknownObjects, DateTime>>();
			}

		/// <summary>
		/// Rejects an empty dbDir; when no database exists there, an empty one is first created
		/// with a root named from the current time, and then it is loaded. The metabase is loaded
		/// last, so a bad metabase path fails after the database has already been created on disk.
		/// </summary>
		public static ObdetoDB Create(string dbDir, Logger logger = null, eLangs lang = eLangs.ENG, bool devMode = false, string metaPath = null, bool preloadMeta = true)
			{
			if (Helper.IsEmpty(dbDir))
				throw new ArgumentNullException("dbDir");

			// PathService is initialised from the executing assembly's local path only once, so
			// the default metabase and TCC storage paths used later resolve against it.
			if (!PathService.IsInitialized)
				PathService.Init(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);

			StopwatchRegion.LogToConsole = devMode;

			if (!FeederDatabase.Exists(dbDir))
				{
				string emptyName = Helper.Fill("Auto_{0}", DateTime.Now.ToString("yyyy.MM.dd-HH:mm"));
				FeederDatabase.CreateEmptyAndSave(dbDir, new DatabaseNode(0, emptyName));
				}

			FeederDatabase fdb = FeederDatabase.Load(dbDir);
			var obdetoDb = new ObdetoDB(fdb, logger, lang, devMode);

			if (logger != null)
				logger.MethodCall(System.Reflection.MethodBase.GetCurrentMethod(), dbDir, lang, devMode, metaPath, preloadMeta);

			// This call must come before any use of Meta; note that preloadMeta defaults to true
			// here while LoadMetabase's own preload defaults to false.
			obdetoDb.LoadMetabase(metaPath, preloadMeta);
			return obdetoDb;
			}
		#endregion

		#region Privates
		/// <summary>
		/// Throws while _meta is null, that is before LoadMetabase succeeded, so every
		/// metabase-dependent method fails with this message in that state.
		/// </summary>
		internal Metabase Meta
			{
			get
				{
				if (_meta == null)
					throw new Exception("Metabase is not loaded. Load metabase first");
				return _meta;
				}
			}
		/// <summary>
		/// A lazy filter over _fdb.Nodes that is enumerated anew on every use, so it reflects nodes
		/// added or removed since; loops that delete nodes take a ToArray snapshot first. A missing
		/// database or node list yields an empty array.
		/// </summary>
		internal IEnumerable<RecloserNode> Reclosers
			{
			get
				{
				if (_fdb == null || _fdb.Nodes == null)
					return new RecloserNode[0];
				return _fdb.Nodes.Where(o => o is RecloserNode).Select(o => o as RecloserNode);
				}
			}
		internal IEnumerable<FeederNode> Feeders
			{
			get
				{
				if (_fdb == null || _fdb.Nodes == null)
					return new FeederNode[0];
				return _fdb.Nodes.Where(o => o is FeederNode).Select(o => o as FeederNode);
				}
			}
		internal IEnumerable<FolderNode> Folders
			{
			get
				{
				if (_fdb == null || _fdb.Nodes == null)
					return new FolderNode[0];
				return _fdb.Nodes.Where(o => o is FolderNode).Select(o => o as FolderNode);
				}
			}
		#endregion

		#region CmBlocks

		/// <summary>
		/// Collects the command blocks of one series in a fixed order: connect, system, protection,
		/// lifetime, simple, user-defined signals, logs, settings.
		/// </summary>
		private CmdBlockDto[] GetRecloserCmdBlocks(eDevSeries series)
			{
			var list = new List<CmdBlockDto>();
			list.AddRange(CmdBlockMaker.CreateConnectCmds(Meta, series, Lang));
			list.AddRange(CmdBlockMaker.CreateSysCmds(Meta, series, Lang));
			list.AddRange(CmdBlockMaker.CreateProtCmds(Meta, series, Lang));
			list.AddRange(CmdBlockMaker.CreateLifetimeCmds(Meta, series, Lang));
			list.AddRange(CmdBlockMaker.CreateSimpleCmds(Meta, series, Lang));
			list.AddRange(CmdBlockMaker.CreateUDSignalCmds(Meta, series, Lang));
			list.AddRange(CmdBlockMaker.CreateLogCmds(Meta, series, Lang));
			list.AddRange(CmdBlockMaker.CreateSettingsCmds(Meta, series, Lang));
			return list.ToArray();
			}

		/// <summary>
		/// Builds the block array once per supported series and hands the same array instance to
		/// every recloser of that series. Any other series throws, and reclosers earlier in the
		/// sequence keep the blocks they have already been given.
		/// </summary>
		private void InitCmdBlocks(IEnumerable<RecloserNode> reclosers)
			{
			var cbRC5 = GetRecloserCmdBlocks(eDevSeries.Series5);
			var cbCM15 = GetRecloserCmdBlocks(eDevSeries.Series15);
			foreach (var o in reclosers)
				{
				if (o.Series == eDevSeries.Series5)
					{
					o.LoadCmdBlocks(cbRC5);
					}
				else if (o.Series == eDevSeries.Series15)
					{
					o.LoadCmdBlocks(cbCM15);
					}
				else
					throw new UnsupportedDevSeriesException(o.Series);
				}
			}

		private void InitCmdBlocks(RecloserNode recloser)
			{
			InitCmdBlocks(new RecloserNode[] { recloser });
			}
		#endregion

		#region Recloser
		internal RecloserNode GetRecloser(string deviceId, eDevSeries series, bool throwExp)
			{
			// A null id becomes empty and surrounding blanks are trimmed, so null, empty and blank
			// ids all end in the ArgumentException below.
			deviceId = (deviceId ?? "").Trim();
			if (Helper.IsEmpty(deviceId))
				throw new ArgumentException("Empty value", "deviceId");

			// DeviceId is compared with the string == operator, so the match is exact and
			// case-sensitive; with no match the result is null unless throwExp is set.
			var o = this.Reclosers.FirstOrDefault(r => r.Series == series && r.DeviceId == deviceId);
			if (o == null && throwExp)
				throw new Exception(Helper.Fill("{0} recloser with DeviceId={1} not found", series, deviceId));
			return o;
			}

		/// <summary>
		/// With no wko the recloser's whole entry is dropped; with a wko only that settings
		/// object's table is removed. A recloser with no cached entry is left as is.
		/// </summary>
		internal void ClearDTCache(RecloserNode recloser, eWellknownObjects? wko = null)
			{
			lock (_dtLock)
				{
				Dictionary<eWellknownObjects, IDT> dict = null;
				if (_dtCache.TryGetValue(recloser.vId, out dict))
					{
					if (!wko.HasValue)
						_dtCache.Remove(recloser.vId);
					else
						dict.Remove(wko.Value);
					}
				}
			}
		#endregion

		#region GetMetabase
		/// <summary>
		/// An empty path falls back to PathService.MetabasePath. Both caches are cleared before
		/// loading so no structure tree or TCC library from a previous metabase survives.
		/// </summary>
		private void LoadMetabase(string path = null, bool preload = false)
			{
			if (Helper.IsEmpty(path))
				path = PathService.MetabasePath;

			StructTreeCache.Clear();
			TCCLibraryManager.Clear();
			var ext = System.IO.Path.GetExtension(path);
			// Only .zip and .xml storages are accepted; any other extension throws, leaving the
			// caches cleared.
			if (Helper.StrCmpI(ext, ".zip"))
				{
				_meta = Metabase.LoadFromFileStorage(path, Lang, null, null);
				}
			else if (Helper.StrCmpI(ext, ".xml"))
				{
				_meta = Metabase.LoadFromXml(path);
				}
			else
				throw new Exception(Helper.Fill("Unsupported metabase storage file '{0}'", path));

			// Without preload the structure tree cache and TCC library manager stay empty after
			// the Clear calls above.
			if (preload)
				{
				StructTreeCache.Init(_meta, Lang, null, null);
				TCCLibraryManager.Init(PathService.SystemTCCStoragePath, PathService.UserTCCStoragePath);
				}

			// Only reclosers present now are wired here; reclosers added later get their blocks
			// and event handler in AutoCreateRecloser and CreateRecloser.
			InitCmdBlocks(this.Reclosers);
			foreach (var o in this.Reclosers)
				{
				o.DataReceive += recloser_DataReceive;
				}
			}
		#endregion

		#region Receive data
		/// <summary>
		/// Events without a sender are ignored; otherwise the local time for the sender's Id and
		/// settings object is overwritten, so only the latest arrival is kept.
		/// </summary>
		private void recloser_DataReceive(CMDataReceiveEventArgs e)
			{
			if (e.Sender != null)
				{
				lock (_recloserDataReceivedLock)
					{
					Dictionary<eWellknownObjects, DateTime> dict = null;
					if (!_recloserDataReceived.TryGetValue(e.Sender.Id, out dict))
						{
						dict = new Dictionary<eWellknownObjects, DateTime>();
						_recloserDataReceived.Add(e.Sender.Id, dict);
						}
					dict[e.Wko] = DateTime.Now;
					}
				}
			}

		/// <summary>
		/// Returns DateTime.MinValue when nothing has arrived for this recloser and settings object
		/// since this instance was created.
		/// </summary>
		internal DateTime GetReceiveTime(RecloserNode recloser, eWellknownObjects wko)
			{
			lock (_recloserDataReceivedLock)
				{
				Dictionary<eWellknownObjects, DateTime> dict = null;
				if (_recloserDataReceived.TryGetValue(recloser.Id, out dict))
					{
					DateTime dt;
					if (dict.TryGetValue(wko, out dt))
						return dt;
					}
				}
			return DateTime.MinValue;
			}
		#endregion

		#region AutoCreateRecloser
		/// <summary>
		/// The holding feeder is named after the series enum name, so each series gets one shared
		/// feeder.
		/// </summary>
		private static string GetTempFeederName(eDevSeries devSeries)
			{
			return devSeries.ToString();
			}

		/// <summary>
		/// Needs a DatabaseNode among the nodes, since First throws otherwise. Reuses or creates
		/// the series feeder at 60 Hz and 13.8, then adds a recloser named by count, saves, loads
		/// its command blocks and subscribes to its data events.
		/// </summary>
		internal RecloserNode AutoCreateRecloser(eDevSeries devSeries, string deviceId, eCMFunctionality functionality = eCMFunctionality.NoFunctionality, int? model = null)
			{
			var dbNode = _fdb.Nodes.First(o => o is DatabaseNode);
			string name = GetTempFeederName(devSeries);
			var feeder = _fdb.Nodes.FirstOrDefault(o => o.Name == name && o is FeederNode) as FeederNode;
			if (feeder == null)
				{
				feeder = _fdb.NewFeeder(new FeederNode(-1, null, name), dbNode);
				feeder.RatedFrequency = 60;
				feeder.RatedVoltage = 13.8;
				_fdb.Nodes.Add(feeder);
				}
			var reclosers = feeder.GetReclosers();
			// The name comes from the feeder's current recloser count: none gives "RC1", two
			// existing reclosers give "RC3".
			string rcName = Helper.Fill("RC{0}", Helper.IsEmpty(reclosers) ? 1 : (reclosers.Length + 1));
			int rcType = Convert.ToInt32(RecloserHelper.GetRCType(devSeries, functionality, model));
			var cfg = new RecloserNode(rcName, devSeries, rcType, null);
			var rec = _fdb.NewRecloser(cfg, feeder, true);
			// An empty deviceId is stored as null rather than as an empty string.
			rec.DeviceId = Helper.IsEmpty(deviceId) ? null : deviceId;
			_fdb.Nodes.Add(rec);
			_fdb.Save();
			InitCmdBlocks(rec);
			rec.DataReceive += recloser_DataReceive;
			return rec;
			}
		#endregion

		#region Create childs
		/// <summary>
		/// Readable type names used only in the duplicate-name message; unknown node types read as
		/// "Object".
		/// </summary>
		private static string GetNodeTypeName(BaseNode node)
			{
			if (node is RecloserNode) return "Recloser";
			else if (node is FeederNode) return "Feeder";
			else if (node is DatabaseNode) return "Database";
			else if (node is FolderNode) return "Folder";
			else return "Object";
			}

		/// <summary>
		/// Compares the name against the nodes GetChilds returns for the parent using StrCmpI and
		/// throws NonUniqueNameException naming both the clashing node and the parent.
		/// </summary>
		private void CheckNameUnique(string name, BaseNode parent)
			{
			var sameNameNode = _fdb.GetChilds(parent).FirstOrDefault(o => Helper.StrCmpI(o.Name, name));
			if (sameNameNode != null)
				throw new NonUniqueNameException(Helper.Fill("Object ({0}) with name '{1}' already exists inside {2} '{3}'", GetNodeTypeName(sameNameNode), name, GetNodeTypeName(parent), parent.Name));
			}

		/// <summary>
		/// Checks the name, adds the folder to the node list, saves the database and returns the
		/// cached wrapper.
		/// </summary>
		internal OBDETO.Automation.DB.Folder CreateFolder(string name, BaseNode parent)
			{
			CheckNameUnique(name, parent);
			var node = _fdb.NewFolder(name, parent);
			_fdb.Nodes.Add(node);
			_fdb.Save();
			var wrp = GetWrapped(node);
			return wrp;
			}

		/// <summary>
		/// Same steps as CreateFolder, with the rated frequency and voltage set on the node before
		/// it is added and saved.
		/// </summary>
		internal OBDETO.Automation.DB.Feeder CreateFeeder(string name, BaseNode parent, uint ratedFrequency, double ratedVoltage)
			{
			CheckNameUnique(name, parent);
			var node = _fdb.NewFeeder(new FeederNode(-1, null, name), parent);
			node.RatedFrequency = ratedFrequency;
			node.RatedVoltage = ratedVoltage;
			_fdb.Nodes.Add(node);
			_fdb.Save();
			var wrp = GetWrapped(node);
			return wrp;
			}

		/// <summary>
		/// The recloser is first built with the type for no functionality; ChangeRecloser then
		/// applies the requested functionality, subfunctionality and model and performs the
		/// database save, which this method does not do itself.
		/// </summary>
		internal OBDETO.Automation.DB.Recloser CreateRecloser(FeederNode feeder, eDevSeries devSeries, string name, string deviceId = null, eCMFunctionality functionality = eCMFunctionality.NoFunctionality, string model = null, string subFunctionality = null)
			{
			CheckNameUnique(name, feeder);
			var cfg = new RecloserNode()
				{
				Name = name,
				Series = devSeries,
				RCType = Convert.ToInt32(RecloserHelper.GetRCType(devSeries, eCMFunctionality.NoFunctionality, null)),
				DeviceId = Helper.IsEmpty(deviceId) ? null : deviceId,
				};

			var node = _fdb.NewRecloser(cfg, feeder, true);
			_fdb.Nodes.Add(node);

			ChangeRecloser(node, functionality, subFunctionality, model);
			// Command blocks follow ChangeRecloser so they are loaded for the recloser's final
			// series and type.
			InitCmdBlocks(node);
			node.DataReceive += recloser_DataReceive;
			var wrp = GetWrapped(node);
			return wrp;
			}
		#endregion

		#region Get/Set val
		/// <summary>
		/// Maps a system-state path to its structure node and reads the value from the given state.
		/// Combobox nodes return the enum alias when one matches, others the UI-formatted value; a
		/// missing node, value or format gives null.
		/// </summary>
		internal object GetStateVal(RecloserNode recloser, ICMSysState sstate, string path)
			{
			if (sstate == null)
				throw new Exception("System state is empty, read system state first");

			var tree = StructTreeCache.Get(eSysStructs.SystemStates, recloser.Series, this.Meta);
			// A path without the tree's alias prefix gets it prepended: "Prot.Mode" becomes the
			// alias, a dot and "Prot.Mode".
			if (!Helper.StartsWithI(path, tree.StructAlias))
				path = tree.StructAlias + "." + path;

			var node = tree.GetNodeByFullPath(path);
			if (node != null)
				{
				var val = sstate.GetVal(node.LastDS, node.LastDP, BuildType);
				if (val != null)
					{
					var vinfo = val.GetUIValFormat(node, RecloserHelper.GetFwVer(recloser));
					if (vinfo != null)
						{
						if (node.EditorTypeId == eEditorTypes.Combobox)
							{
							var ev = node.EnumType.GetValue(val.AsInt, false);
							if (ev != null) return ev.Alias;
							}
						return vinfo.Value;
						}
					}
				}
			return null;
			}
		#endregion

		#region Wrappes
		/// <summary>
		/// Creates the wrapper on first request and returns the cached one afterwards; null input
		/// gives null. The three overloads share one map, so the as-cast returns null if the cached
		/// wrapper for that Id is of another type.
		/// </summary>
		internal OBDETO.Automation.DB.Recloser GetWrapped(RecloserNode obj)
			{
			if (obj != null)
				{
				if (!_wrappedNodes.ContainsKey(obj.Id))
					_wrappedNodes[obj.Id] = new OBDETO.Automation.DB.Recloser(this, obj);
				return _wrappedNodes[obj.Id] as OBDETO.Automation.DB.Recloser;
				}
			return null;
			}

		internal OBDETO.Automation.DB.Feeder GetWrapped(FeederNode obj)
			{
			if (obj != null)
				{
				if (!_wrappedNodes.ContainsKey(obj.Id))
					_wrappedNodes[obj.Id] = new OBDETO.Automation.DB.Feeder(this, obj);
				return _wrappedNodes[obj.Id] as OBDETO.Automation.DB.Feeder;
				}
			return null;
			}

		internal OBDETO.Automation.DB.Folder GetWrapped(FolderNode obj)
			{
			if (obj != null)
				{
				if (!_wrappedNodes.ContainsKey(obj.Id))
					_wrappedNodes[obj.Id] = new OBDETO.Automation.DB.Folder(this, obj);
				return _wrappedNodes[obj.Id] as OBDETO.Automation.DB.Folder;
				}
			return null;
			}

		/// <summary>
		/// A null parentId returns every recloser; otherwise only those whose ParentId equals it.
		/// </summary>
		internal OBDETO.Automation.DB.Recloser[] GetWrappedReclosers(int? parentId)
			{
			return this.Reclosers
				.Where(o => !parentId.HasValue || (o.ParentId == parentId.Value && parentId.HasValue))
				.Select(o => GetWrapped(o))
				.ToArray();
			}

		internal OBDETO.Automation.DB.Feeder[] GetWrappedFeeders(int? parentId)
			{
			return this.Feeders
				.Where(o => !parentId.HasValue || (o.ParentId == parentId.Value && parentId.HasValue))
				.Select(o => GetWrapped(o))
				.ToArray();
			}

		internal OBDETO.Automation.DB.Folder[] GetWrappedFolders(int? parentId)
			{
			return this.Folders
				.Where(o => !parentId.HasValue || (o.ParentId == parentId.Value && parentId.HasValue))
				.Select(o => GetWrapped(o))
				.ToArray();
			}

		/// <summary>
		/// Resolves a wrapper back to the live node by Id, throwing when the wrapper is null or its
		/// node is no longer in the database.
		/// </summary>
		internal RecloserNode GetUnwrapped(OBDETO.Automation.DB.Recloser recloser)
			{
			if (recloser == null)
				throw new ArgumentNullException("recloser");

			var rec = this.Reclosers.FirstOrDefault(o => o.Id == recloser.Id);
			if (rec == null)
				throw new ArgumentException(Helper.Fill("Recloser Id={0} not exists in database", recloser.Id), "recloser");
			return rec;
			}
		#endregion

		#region Interface functions
		/// <summary>
		/// Searches only reclosers of the given series and tries three criteria in turn: DeviceId,
		/// then the last connection IP without port, then the name. The name step, like the IP
		/// step, only considers reclosers that have a last connection config.
		/// </summary>
		public OBDETO.Automation.DB.Recloser FindRecloser(eDevSeries series, string criteria, bool throwException = false)
			{
			var reclosers = this.Reclosers
			.Where(o => o.Series == series);

			var rec = reclosers.FirstOrDefault(o => Helper.StrCmpI(criteria, o.DeviceId));

			if (rec == null)
				{
				rec = reclosers.FirstOrDefault(o => o.LastConnectionCfg != null && Helper.StrCmpI(criteria, o.LastConnectionCfg.IPWithoutPort));
				if (rec == null)
					{
					rec = reclosers.FirstOrDefault(o => o.LastConnectionCfg != null && Helper.StrCmpI(criteria, o.Name));
					}
				}

			if (rec == null)
				{
				if (throwException)
					throw new Exception(Helper.Fill("{0} Recloser '{1}' not found", series, criteria));
				else
					return null;
				}

			return GetWrapped(rec);
			}

		public OBDETO.Automation.DB.Recloser[] GetAllReclosers()
			{
			return this.GetWrappedReclosers(null);
			}

		public OBDETO.Automation.DB.Feeder[] GetAllFeeders()
			{
			return this.GetWrappedFeeders(null);
			}

		public OBDETO.Automation.DB.Folder[] GetAllFolders()
			{
			return this.GetWrappedFolders(null);
			}

		public OBDETO.Automation.DB.Folder CreateFolder(string name)
			{
			return this.CreateFolder(name, _fdb.GetRootNode());
			}

		public OBDETO.Automation.DB.Feeder CreateFeeder(string name, uint ratedFrequency = 60, double ratedVoltage = 13.8)
			{
			return this.CreateFeeder(name, _fdb.GetRootNode(), ratedFrequency, ratedVoltage);
			}

		/// <summary>
		/// Refuses to delete an online recloser, or a feeder or folder with an online recloser
		/// under it, and then lists those reclosers' paths in the message. Otherwise it drops
		/// cached tables, receive times, event handlers and wrappers, deletes children before the
		/// node itself and saves once at the end.
		/// </summary>
		private void DeleteNode(BaseNode node)
			{
			if (node is RecloserNode)
				{
				var rc = node as RecloserNode;
				if (rc.Online)
					throw new Exception(T.Operation_prohibited_Disconnect_recloser_first.Get(Lang));

				ClearDTCache(rc);
				_recloserDataReceived.Remove(rc.Id);
				rc.DataReceive -= recloser_DataReceive;
				_wrappedNodes.Remove(rc.Id);
				}
			else if (node is FeederNode || node is FolderNode)
				{
				// Children are taken with the flag set so the reclosers under the node can be
				// checked and cleaned up before anything is deleted.
				var childs = node.GetChilds(true);
				if (Helper.IsNotEmpty(childs))
					{
					var reclosers = childs.Where(c => c is RecloserNode).Select(o => o as RecloserNode).ToArray();
					if (node.ContainsOnline)
						{
						// Paths are built relative to the node being deleted and joined one per
						// line for the error message.
						string online = Helper.Join(reclosers.Where(o => o.Online).Select(s => s.GetReadablePath(" => ", node)), Environment.NewLine);
						string msg = T.Disconnect_following_reclosers_first.Get(Lang) + ":" + Environment.NewLine + online;
						throw new Exception(msg);
						}

					foreach (var o in reclosers)
						{
						ClearDTCache(o);
						_recloserDataReceived.Remove(o.Id);
						o.DataReceive -= recloser_DataReceive;
						}
					// Each child is removed from the wrapper map and the database before the
					// parent, and each deletion is logged.
					foreach (var o in childs)
						{
						_wrappedNodes.Remove(o.Id);
						_fdb.DeleteNode(o);
						if (_logger != null)
							_logger.InternalInfo(Helper.Fill("{0} deleted", o.GetReadablePath(" => ")));
						}
					}
				_wrappedNodes.Remove(node.Id);
				}

			_fdb.DeleteNode(node);
			_fdb.Save();
			if (_logger != null)
				_logger.InternalInfo(Helper.Fill("{0} deleted", node.GetReadablePath(" => ")));
			}

		/// <summary>
		/// Looks the node up by the wrapper's Id and throws when it is no longer in the database.
		/// </summary>
		public void Delete(OBDETO.Automation.DB.DbObjBase obj)
			{
			if (obj == null)
				throw new ArgumentNullException("obj");

			var node = _fdb.Nodes.FirstOrDefault(o => o.Id == obj.Id);
			if (node == null)
				throw new Exception("Invalid BaseNode reference");

			DeleteNode(node);
			}

		public void DeleteAllFeeders()
			{
			// The snapshot keeps the loop from enumerating the node collection that DeleteNode
			// removes entries from.
			var feeders = this.Feeders.ToArray();
			foreach (var o in feeders)
				{
				DeleteNode(o);
				}
			}

		public void DeleteAllReclosers()
			{
			var reclosers = this.Reclosers.ToArray();
			foreach (var o in reclosers)
				{
				DeleteNode(o);
				}
			}

		/// <summary>
		/// Returns the localized description of a cell's hard-coded expression, or null when there
		/// is none.
		/// </summary>
		private static string GetHardcodeText(vEditCell cell, eLangs lang)
			{
			if (cell.HasHardcode && cell.EditorConfig.HardcodeExpression.Description != null)
				return cell.EditorConfig.HardcodeExpression.Description.GetByLang(lang);
			return null;
			}

		/// <summary>
		/// Builds the allowed-range text for an invalid value. A numeric cell with bounds 0 and 100
		/// gives "Allowable range: [0, 100]", and with range functions a second line such as "min ≤
		/// name ≤ max"; time spans give their bounds, comboboxes their aliases joined by "/", other
		/// editors null.
		/// </summary>
		private static string GetRangeText(vEditCell cell, Metabase meta, eLangs lang)
			{
			if (cell.EditorConfig != null && cell.EditorConfig.NumericEditor != null)
				{
				var ne = cell.EditorConfig.NumericEditor;
				if (ne.RangeIsUnknown)
					{
					return "Allowable range: Unknown";
					}
				else
					{
					string range = Helper.Fill("Allowable range: [{0}, {1}]", Helper.ToString2(cell.NumericMinVal), Helper.ToString2(cell.NumericMaxVal));
					if (cell.HasFunctions)
						{
						range += Environment.NewLine;
						if (cell.HasMinValFunc)
							range += Helper.Fill("{0} ≤ ", ne.MinValFunc.BodyToString(meta.Structs, cell.Node));
						// The node's designation is preferred; otherwise its localized name is
						// shown in quotes.
						range += cell.Node.Designation ?? Helper.Fill("'{0}'", cell.Node.Name.GetByLang(lang));
						if (cell.HasMaxValFunc)
							range += Helper.Fill(" ≤ {0}", ne.MaxValFunc.BodyToString(meta.Structs, cell.Node));
						}
					return range;
					}
				}
			else if (cell.EditorConfig != null && cell.EditorConfig.TimeSpanEditor != null)
				{
				var ne = cell.EditorConfig.TimeSpanEditor;
				if (ne.RangeIsUnknown)
					return "Allowable range: <Unknown>";
				else
					return Helper.Fill("Allowable range: [{0}, {1}]", ne.MinVal, ne.MaxVal);
				}
			else if (cell.EditorConfig != null && cell.EditorConfig.ComboboxEditor != null)
				{
				var ne = cell.EditorConfig.ComboboxEditor;
				return Helper.Fill("Allowable range: [{0}]", ne.Items != null ? Helper.Join(ne.Items.Select(o => o.EnumValue.Alias), "/") : "??");
				}
			return null;
			}

		/// <summary>
		/// Builds a read-only system-state table from the recloser's last stored system state. When
		/// none is stored, or it is not an ICMSettings, the table is built over an empty info list.
		/// </summary>
		private IDT CreateSysStateDT(RecloserNode recloser)
			{
			var cmInfos = new List<vCMInfo>();
			var settings = RecloserHelper.LoadLastSysState(recloser) as ICMSettings;
			if (settings != null)
				{
				var cmFC = recloser.LoadCMFuncConf(eCMSettingsKinds.Device);
				RecloserHelper.AddInfo(cmInfos, recloser, settings, cmFC);
				}

			return DTFactory.Create(recloser.Series, eWellknownObjects.SysState, cmInfos, this.Meta, this.DevMode, this.BuildType, eStngsEditMode.None);
			}

		/// <summary>
		/// Builds a settings table from the device settings stored in the database and, when
		/// lastRead is set, adds the settings from file as a second entry for comparison. The file
		/// entry is added only when the file carries a firmware version for this settings object.
		/// </summary>
		private IDT CreateSettingsDT(RecloserNode recloser, eWellknownObjects wko, bool lastRead)
			{
			if (!(Helper.IsStngs(wko) || wko == eWellknownObjects.AllModelSettings))
				throw new ArgumentException(Helper.Fill("Unknown settings type '{0}'", wko), "wko");

			var cmInfos = new List<vCMInfo>();
			var settings = RecloserHelper.LoadSettings(recloser, eCMSettingsKinds.Device, wko);
			CMFuncConf cmFC = null;
			if (settings != null)
				{
				// Загружаем настройки УСТРОЙСТВА из базы
				cmFC = recloser.LoadCMFuncConf(eCMSettingsKinds.Device);
				RecloserHelper.AddInfo(cmInfos, recloser, settings, cmFC);
				}

			if (lastRead)
				{
				// Для сравнения загружаем настройки из файла
				// И берем прошивку из файла, чтобы IDT по этой информации загрузила
				var mainRecloser = recloser.Clone();
				settings = RecloserHelper.LoadSettings(recloser, eCMSettingsKinds.File, wko);
				if (settings != null)
					{
					cmFC = recloser.LoadCMFuncConf(eCMSettingsKinds.File);
					if (settings.GetFwVersion(wko) != null)
						{
						// The file entry is a clone with negated Id and read-only settings, so it
						// is not confused with the device entry; it takes the firmware version
						// read from the file.
						mainRecloser.Id = -mainRecloser.Id;
						mainRecloser.ReadonlySettings = true;
						mainRecloser.FirmwareVersion = settings.GetFwVersion(wko);

						// Сохраняется ли информация об RCTYPE в файле?
						if (!settings.Exists(eWellknownObjects.RecloserCfg))
							{
							// Из устройства
							mainRecloser.RCType = recloser.RCType;
							}
						else
							{
							// Из файла, если есть - на случай перемещения настроек
							mainRecloser.RCType = settings.GetRCType();
							}

						RecloserHelper.AddInfo(cmInfos, mainRecloser, settings, cmFC);
						}
					}
				}

			IDT dt = DTFactory.Create(recloser.Series, wko, cmInfos, this.Meta, this.DevMode, this.BuildType);
			dt.Create(Lang);
			return dt;
			}

		/// <summary>
		/// A cached table counts as a hit only if it holds data of the requested kind; otherwise,
		/// when create is set, a new table replaces the cached one for that settings object.
		/// Without create a miss returns null.
		/// </summary>
		private IDT GetDT(RecloserNode recloser, eWellknownObjects wko, eCMSettingsKinds kind, bool create)
			{
			IDT dt = null;

			lock (_dtLock)
				{
				Dictionary<eWellknownObjects, IDT> dict = null;
				if (_dtCache.TryGetValue(recloser.vId, out dict))
					{
					if (dict.TryGetValue(wko, out dt))
						{
						if (!dt.CMs.Exists(o => o.Data.Kind == kind))
							{
							dt = null;
							}
						}
					}
				}

			if (dt == null && create)
				{
				if (wko == eWellknownObjects.SysState)
					dt = CreateSysStateDT(recloser);
				else
					dt = CreateSettingsDT(recloser, wko, kind == eCMSettingsKinds.File);

				lock (_dtLock)
					{
					Dictionary<eWellknownObjects, IDT> dict = null;
					if (!_dtCache.TryGetValue(recloser.vId, out dict))
						{
						dict = new Dictionary<eWellknownObjects, IDT>();
						_dtCache.Add(recloser.vId, dict);
						}
					dict[wko] = dt;
					}
				}
			return dt;
			}

		/// <summary>
		/// Finds the TCC type of the curve panel holding the cell (the grandparent of its node),
		/// reads it from the cell's data and returns the first library with that type and a
		/// matching name whose standard is empty or not "Obsolete". Libraries stored with the
		/// recloser join the manager's list unless one with the same UniqueKey is already there.
		/// </summary>
		private static TCCLibrary GetTCCLibrary(vEditCell cell, string libName, IDT dt)
			{
			vCMInfo cmInfo = dt.GetCellCMInfo(cell);
			if (cmInfo != null)
				{
				var profileTree = dt.GetProfileTree(cmInfo.Recloser.RCType);
				var tccPanelNode = profileTree.GetParent(profileTree.GetParent(cell.Node));

				List<StructTreeNode> tccChilds = profileTree.GetChilds(tccPanelNode, true);

				var tccTypeNode = tccChilds.FirstOrDefault(o => o.IsTCCType);
				if (tccTypeNode != null)
					{
					var tccTypeVal = cmInfo.Data.GetVal(tccTypeNode, cell.FwVer);
					if (tccTypeVal != null)
						{
						eTCCTypes tccType = (eTCCTypes)tccTypeVal.AsInt;

						List<TCCLibrary> tccLibs = new List<TCCLibrary>(TCCLibraryManager.GetLibraries());

						TCCLibrary[] cmTccLibs = cmInfo.Data.GetTCCLibs();
						if (Helper.IsNotEmpty(cmTccLibs))
							{
							foreach (var l in cmTccLibs)
								{
								if (tccLibs.Exists(o => o.UniqueKey == l.UniqueKey))
									continue;

								// Libraries coming from the recloser data are marked as
								// database-stored and lose their description before joining the
								// candidate list; this changes the objects returned by GetTCCLibs.
								l.Description = null;
								l.StorageType = eTCCStorages.DB;
								tccLibs.Add(l);
								}
							}

						foreach (var l in tccLibs)
							{
							if (l.Type == tccType && l.Name != null && Helper.StrCmpI(l.Name, libName))
								{
								if (Helper.IsEmpty(l.Standard))
									{
									// Если стандарт питустой, то это просто пара, у которой стандарт не важен
									// Скорее всего она теперь одна!
									return l;
									}
								else if (!Helper.StrCmpI(l.Standard, "Obsolete"))
									{
									return l;
									}
								}
							}

						throw new Exception(Helper.Fill("Can't find TCC library of type={0} with name='{1}'", tccType, libName));
						}
					else
						{
						throw new Exception(Helper.Fill("TCCType for {0} is null", tccTypeNode));
						}
					}
				else
					{
					throw new Exception("Can't find tccTypeNode");
					}
				}

			throw new Exception("Can't find tccTypeNode");
			}

		/// <summary>
		/// Validates that the setting exists for the firmware, has DS:DP, is visible and enabled,
		/// converts the value, writes it into the cached device table and saves only when the value
		/// is valid and free of conflicts. Each failed check throws with the path in the message.
		/// </summary>
		internal void ChangeSetting(RecloserNode recloser, string path, object value)
			{
			if (_logger != null)
				_logger.MethodCall(System.Reflection.MethodBase.GetCurrentMethod(), recloser, path, value);

			// Device system settings must exist first, so a recloser without them needs
			// CreateDefaultSettings or an import before any change.
			if (!RecloserHelper.SettingsExists(recloser, eCMSettingsKinds.Device, eWellknownObjects.RecloserCfg))
				throw new Exception("Recloser does not contains system settings. Create default settings first");

			var metaPath = new MetaPath(path, recloser.Series, recloser.RCType);
			var dt = GetDT(recloser, metaPath.Wko, eCMSettingsKinds.Device, true);
			var cell = metaPath.FindCell(dt, eCMSettingsKinds.Device);
			if (!cell.SupportedByFw)
				{
				throw new Exception(Helper.Fill("Setting '{0}' is not supported by recloser firmware '{1}'", path, cell.FwVer));
				}
			if (cell.IsDSDPEmpty)
				{
				throw new Exception(Helper.Fill("DS:DP for setting '{0}' is empty in metabase", path));
				}
			if (!cell.Visible)
				{
				throw new Exception(Helper.Fill("Setting '{0}' is not visible", path));
				}
			if (!cell.Enable)
				{
				var reason = cell.GetDisableReason();
				string expr = null;
				// A disable reason tied to a condition group reports the group name; a constant
				// reason reports a fixed text; no reason gives the bare message.
				if (reason != null && !reason.IsConstant && reason.ConditionGroup != null)
					{
					expr = reason.ConditionGroup.Name;
					}
				else if (reason != null && reason.IsConstant)
					{
					expr = "not editable by path";
					}
				string msg = Helper.Fill("Setting '{0}' cannot be edited", path);
				if (Helper.IsNotEmpty(expr))
					msg += Helper.Fill(". Reason: '{0}'", expr);
				throw new Exception(msg);
				}

			if (cell.Node.EnumType != null && value is string)
				{
				var strval = value as string;
				// String values for enum settings are resolved by alias to their numeric value
				// before being stored.
				var ev = cell.Node.EnumType.GetValue(strval, true);
				value = ev.Value;
				}

			if (cell.Node.IsTCCLibrary && value is string)
				{
				value = GetTCCLibrary(cell, (string)value, dt);
				}

			if (cell.Node.EditorTypeId == eEditorTypes.Checkbox)
				{
				// Convert.ToBoolean accepts a bool, a number (non-zero is true) or the strings
				// "True" and "False" in any case; a string such as "1" throws FormatException.
				if (!(value is bool))
					value = Convert.ToBoolean(value);
				}

			// The value goes into the cached table; on a conflict or invalid value the exception
			// leaves it there unsaved.
			dt.SetUserVal(cell, value);
			if (cell.HasConflict)
				{
				throw new Exception(T.ValueConflict_tooltip.Get(Lang));
				}
			if (!cell.IsValid)
				{
				string msg = T.InvalidValue_tooltip.Get(Lang);
				string hcText = GetHardcodeText(cell, Lang);
				if (Helper.IsNotEmpty(hcText))
					msg += Helper.Fill(". Special condition : {0}", hcText);
				string rangeText = GetRangeText(cell, this.Meta, Lang);
				if (Helper.IsNotEmpty(rangeText))
					msg += ". " + rangeText;
				throw new Exception(msg);
				}

			dt.SaveChanges();
			}

		/// <summary>
		/// An empty types array compares every settings object of the recloser. Objects lacking
		/// device or file settings, and interlocking when unsupported, are skipped; each comparison
		/// builds a fresh table that is not cached.
		/// </summary>
		internal DB.ValDiff[] GetSettingsDiffs(RecloserNode recloser, eWellknownObjects[] types)
			{
			if (_logger != null)
				_logger.MethodCall(System.Reflection.MethodBase.GetCurrentMethod(), recloser, types);

			var diffs = new List<ValueDiffInfo>();
			var wkosArray = Helper.IsNotEmpty(types) ? types : recloser.GetSettingsWKOs();
			foreach (var wko in wkosArray)
				{
				if (!RecloserHelper.SettingsExists(recloser, eCMSettingsKinds.Device, wko))
					continue;

				if (!RecloserHelper.SettingsExists(recloser, eCMSettingsKinds.File, wko))
					continue;

				if (wko == eWellknownObjects.InterlockingConfiguration && !RecloserHelper.IsCASupported(recloser))
					continue;

				var dt = CreateSettingsDT(recloser, wko, true);
				diffs.AddRange(dt.GetDiffs());
				}
			return diffs.Select(o => new DB.ValDiff(o)).ToArray();
			}

		/// <summary>
		/// Needs stored settings of the requested kind and returns a ValEx for every cell the path
		/// matches in the cached table.
		/// </summary>
		internal DB.ValEx[] GetAllSettings(RecloserNode recloser, string path, eCMSettingsKinds kind)
			{
			var metaPath = new MetaPath(path, recloser.Series, recloser.RCType);
			if (!RecloserHelper.SettingsExists(recloser, kind, metaPath.Wko))
				throw new Exception(Helper.Fill("{0} {1} not found. Download settings from device first", kind, metaPath.Wko));

			var dt = GetDT(recloser, metaPath.Wko, kind, true);
			return metaPath.FindAllCells(dt, kind)
				.Select(o => new DB.ValEx(o, metaPath.Wko, Lang))
				.ToArray();
			}

		internal DB.ValEx GetSettingEx(RecloserNode recloser, string path, eCMSettingsKinds kind)
			{
			var metaPath = new MetaPath(path, recloser.Series, recloser.RCType);
			if (!RecloserHelper.SettingsExists(recloser, kind, metaPath.Wko))
				throw new Exception(Helper.Fill("{0} {1} not found. Download settings from device or create default first", kind, metaPath.Wko));

			var dt = GetDT(recloser, metaPath.Wko, kind, true);
			// The read settings carry the recloser type of their file (CreateSettingsDT), whose
			// settings tree may have another root than the recloser's own type.
			var cm = dt.CMs.FirstOrDefault(o => o.Data.Kind == kind);
			if (cm != null && cm.Recloser.RCType != recloser.RCType)
				metaPath = new MetaPath(path, recloser.Series, cm.Recloser.RCType);
			vEditCell cell = metaPath.FindCell(dt, kind);
			return new DB.ValEx(cell, dt.Wko, Lang);
			}

		/// <summary>
		/// Returns only the value of the single cell the path resolves to.
		/// </summary>
		internal object GetSetting(RecloserNode recloser, string path, eCMSettingsKinds kind)
			{
			var reclosingEx = GetSettingEx(recloser, path, kind);
			return reclosingEx.Value;
			}

		/// <summary>
		/// The table cache is cleared before the stored settings go, so no later read reuses a
		/// table built from them.
		/// </summary>
		internal void DeleteAllSettings(RecloserNode recloser, bool deleteHistory)
			{
			if (_logger != null)
				_logger.MethodCall(System.Reflection.MethodBase.GetCurrentMethod(), recloser, deleteHistory);

			ClearDTCache(recloser);
			RecloserHelper.DeleteSettings(recloser, deleteHistory);
			}

		/// <summary>
		/// Collects candidate firmware versions for factory defaults, highest first. Outside dev
		/// mode a soft pack counts only if its tags contain the tag for the build type; pack
		/// versions that fail to parse are skipped.
		/// </summary>
		private Version[] GetFwVersForFactoryDefaults(eDevSeries series)
			{
			var list = new List<Version>();
			var softPacks = this.Meta.SoftPacks.Where(o => o.DevSeriesId == series && o.Items != null);
			foreach (var o in softPacks)
				{
				if (BuildType == eBuildTypes.Transformer && !DevMode)
					{
					if (o.Tags == null || !o.Tags.Contains("TER"))
						continue;
					}
				else if (BuildType == eBuildTypes.CYDENOR && !DevMode)
					{
					if (o.Tags == null || !o.Tags.Contains("TES"))
						continue;
					}

				if (o.DevSeriesId == eDevSeries.Series5)
					{
					var mpm = o.Items.FirstOrDefault(oo => oo.TypeId == eSoftTypes.SP_MPM_CtrlSoft);
					if (mpm != null && !Helper.IsEmpty(mpm.VersionStr))
						{
						// Trailing letters from the listed set are trimmed before parsing the
						// control-software version string.
						string softver = mpm.VersionStr.TrimEnd('E', 'R', 'P', 'S', 'C'); // ERPS-US
						// Hack: sometimes CM15 version can be parsed as RC5ver
						try
							{
							var ver = new Version(softver);
							// A two-part version such as "2.4" has Build -1 and is stored as
							// 2.4.0.
							if (ver.Build < 0)
								ver = new Version(ver.Major, ver.Minor, 0);
							list.Add(ver);
							}
						catch (Exception) { };
						}
					}
				else if (o.DevSeriesId == eDevSeries.Series15)
					{
					var ver = CM15.CM15FirmwarePack.ComposeFwVer(o, null);
					if (ver != null)
						list.Add(ver);
					}
				}

			if (series == eDevSeries.Series15)
				{
				// Для CM15 добавляем все версии между минимальной и максимальной
				// Это поможет мигрировать настройки, если в метабазе отсутствует указанная версия
				var minCommsObjVer = CM15.Structs.CM15ObjVersions.GetMinCommsObjVer();
				var maxCommsObjVer = CM15.Structs.CM15ObjVersions.GetMaxCommsObjVer();
				// With a minimum of 3 and a maximum of 5, versions 3.0, 4.0 and 5.0 are added.
				for (int i = minCommsObjVer; i <= maxCommsObjVer; i++)
					{
					list.Add(new Version(i, 0));
					}
				}

			var common = Meta.GetSupportedVers(series);
			list.Add(common.Max);
			// Duplicates are removed and the list is sorted descending, so FirstOrDefault in
			// CreateDefaultSettings picks the highest version.
			list = list.Distinct().OrderByDescending(o => o).ToList();
			return list.ToArray();
			}

		/// <summary>
		/// Rebuilds a recloser's settings from factory defaults. Frequency and voltage fall back to
		/// the feeder's values, and the firmware version to the recloser's own and then to the
		/// highest factory-default version. Fails for no functionality and for unsupported series,
		/// then replaces all stored settings and saves.
		/// </summary>
		internal void CreateDefaultSettings(RecloserNode recloser, Version fwVer, int? ratedFreq, double? ratedVoltage, bool deleteHistory, string funcConfPath)
			{
			var sewrie = recloser.Series;
			var feeder = recloser.GetFeeder();

			// The feeder's rated frequency is cast to int when no frequency is given.
			var freq = ratedFreq ?? (int)feeder.RatedFrequency;
			var rv = ratedVoltage ?? feeder.RatedVoltage;

			var funct = RecloserHelper.GetFunctionality(recloser);
			if (funct == eCMFunctionality.NoFunctionality)
				throw new Exception(T.UnableCreateSettings.Get(Lang));

			if (fwVer == null)
				fwVer = RecloserHelper.GetFwVer(recloser);

			if (fwVer == null)
				fwVer = GetFwVersForFactoryDefaults(sewrie).FirstOrDefault();

			if (fwVer == null)
				throw new Exception("FWver is NULL");

			if (_logger != null)
				_logger.MethodCall(System.Reflection.MethodBase.GetCurrentMethod(), recloser, fwVer, freq, rv, deleteHistory, funcConfPath);

			// The recloser's firmware string is set before the settings object is built because
			// the series 15 and 18 constructors read it.
			recloser.FirmwareVersion = RecloserHelper.ToRecloserFirmwareVersionString(fwVer, sewrie);

			ICMSettings cmSettings = null;
			CMFuncConf cmFuncConf = null;
			if (sewrie == eDevSeries.Series5)
				{
				cmSettings = new RC5.RC5Settings(freq, rv, (RC5.Enums.eRC5RecloserType)recloser.RCType, this.Meta, eCMSettingsKinds.Factory);
				}
			else if (sewrie == eDevSeries.Series15)
				{
				cmSettings = new CM15.CM15Settings(freq, rv, (CM15.Structs.eCM15RecloserType)recloser.RCType, recloser.FirmwareVersion, recloser.SubFunctionality, this.Meta, eCMSettingsKinds.Factory);
				}
			else if (sewrie == eDevSeries.Series18)
				{
				// For series 18 a preset file, when given, supplies the functional configuration
				// and is saved to the device first; otherwise the stored configuration is used and
				// must exist.
				if (Helper.IsNotEmpty(funcConfPath))
					{
					var preset = Helper.DeserializeFromFile<AllDevices.FuncConf.CMFuncConfPreset>(funcConfPath);
					cmFuncConf = preset.FuncConf;
					recloser.SaveCMFuncConf(cmFuncConf, eCMSettingsKinds.Device);
					}
				else
					cmFuncConf = recloser.LoadCMFuncConf(eCMSettingsKinds.Device);

				if (cmFuncConf == null)
					throw new Exception("FuncConf is NULL");

				cmSettings = new CM18.CM18Settings(freq, rv, recloser.FirmwareVersion, this.Meta, cmFuncConf, eCMSettingsKinds.Factory);
				}
			else
				throw new UnsupportedDevSeriesException(sewrie);

			var cmInfos = new List<vCMInfo>();
			// One info entry with index 1 wraps the factory settings object that the tables below
			// fill.
			cmInfos.Add(new vCMInfo(cmInfos.Count + 1, recloser, cmSettings, fwVer, cmFuncConf));

			var wkos = new List<eWellknownObjects>();
			foreach (var wko in recloser.GetSettingsWKOs())
				{
				if (wko == eWellknownObjects.InterlockingConfiguration && !RecloserHelper.IsCASupported(recloser))
					continue;
				wkos.Add(wko);
				}

			// Building each table in the factory defaults mode (as the board's Create new does) fills
			// the factory settings object with every settings group and its Metabase defaults before
			// it is cloned.
			foreach (var wko in wkos)
				{
				var dt = DTFactory.Create(sewrie, wko, cmInfos, this.Meta, this.DevMode, this.BuildType, eStngsEditMode.FactoryDefaultsWizard);
				dt.Create(Lang);
				}

			// The clone is taken after every table has filled the factory object, so it carries
			// all defaults.
			var cmSettings1 = cmSettings.CloneForMergeChanges();

			// Новая версия может содержать новые setting, которых нет в текущей версии
			// Поэтому очищаем всегда ВСЕ настройки, а затем мержим в чистый объект
			DeleteAllSettings(recloser, deleteHistory);

			cmSettings1.MergeChanges(recloser.RCType, recloser.FirmwareVersion);
			cmSettings1.Save(recloser, recloser.FirmwareVersion);
			_fdb.Save();
			}

		/// <summary>
		/// Applies a new functionality, subfunctionality and, for series 15, model, then recomputes
		/// RCType. If device system settings exist, no functionality deletes all settings, keeping
		/// history, and a changed functionality, type or subfunctionality runs the conversion
		/// loader. The database is saved in every successful case.
		/// </summary>
		internal void ChangeRecloser(RecloserNode recloser, eCMFunctionality functionality, string subFunctionality, string model)
			{
			if (_logger != null)
				_logger.MethodCall(System.Reflection.MethodBase.GetCurrentMethod(), recloser, functionality, subFunctionality, model);

			var oldFunctionality = RecloserHelper.GetFunctionality(recloser);
			var oldSubFunctionality = recloser.SubFunctionality;
			var oldRCType = recloser.RCType;

			int? iModel = null;
			if (recloser.Series == eDevSeries.Series15)
				{
				if (Helper.IsNotEmpty(model))
					{
					// A series 15 model without the "CM_" prefix gets it, so "ABC" is parsed as
					// "CM_ABC"; Enum.Parse throws for names that are not in the enum.
					if (!Helper.StartsWithI(model, "CM_"))
						model = "CM_" + model;
					iModel = (int)(CM15.Structs.eCM15Type)Enum.Parse(typeof(CM15.Structs.eCM15Type), model);
					}
				else
					{
					// With no model given, series 15 keeps the model derived from the current
					// RCType.
					iModel = RecloserHelper.GetModel(recloser.Series, oldRCType).ToInt();
					}
				}
			else
				{
				if (Helper.IsNotEmpty(model))
					{
					throw new ArgumentException(Helper.Fill("Recloser model is not supported by series {0}", recloser.Series), "model");
					}
				}

			// An empty subFunctionality leaves iSubFunct null, which clears the recloser's stored
			// subfunctionality below.
			int? iSubFunct = null;
			if (Helper.IsNotEmpty(subFunctionality))
				{
				if (RecloserHelper.HasSubfunctionality(recloser.Series, functionality))
					{
					var subFunctEnum = RecloserHelper.GetSubfunctionalityEnum(this.Meta, recloser.Series, functionality);
					if (subFunctEnum != null)
						{
						// The subfunctionality is matched by alias against the metabase enum and
						// stored as its numeric value.
						var ev = subFunctEnum.Values.FirstOrDefault(o => Helper.StrCmpI(o.Alias, subFunctionality));
						if (ev != null)
							iSubFunct = ev.Value;
						else
							throw new ArgumentException(Helper.Fill("Incorrect subfunctionality '{0}' for {1}.{2}", subFunctionality, recloser.Series, functionality), "subFunctionality");
						}
					else
						{
						throw new Exception(Helper.Fill("Subfunctionality enum for {0}.{1} not exists in metabase", recloser.Series, functionality));
						}
					}
				else
					{
					throw new ArgumentException(Helper.Fill("Recloser subfunctionality is not supported by series {0}", recloser.Series), "subFunctionality");
					}
				}

			var newRC = RecloserHelper.GetRCType(recloser.Series, functionality, iModel);
			int rcType = Convert.ToInt32(newRC);
			recloser.RCType = rcType;
			recloser.SubFunctionality = iSubFunct;

			if (RecloserHelper.SettingsExists(recloser, eCMSettingsKinds.Device, eWellknownObjects.RecloserCfg))
				{
				if (functionality == eCMFunctionality.NoFunctionality)
					{
					// Очищаем настройки и verDat, если NoFunctionality, вызвать впервые
					DeleteAllSettings(recloser, false);
					}
				else
					{
					// Clearing the subfunctionality alone, with the same functionality and type,
					// does not run the loader because iSubFunct has no value.
					if (oldFunctionality != functionality || oldRCType != rcType ||
						(iSubFunct.HasValue && iSubFunct != oldSubFunctionality))
						{
						// Если настройки имели функциональность, отличную от новой, то
						// очищаем настройки функциональности, кроме verDat и hardDat.
						// Transform Loader должен создать настройки SysSettings, функциональности перевести из старого в новый типа по DS:DP
						var progress = new ChangeRecloserPropsLoader(recloser, oldRCType, oldSubFunctionality, this.Meta, this.Lang, this.DevMode, this.BuildType);
						progress.Load(null);
						}
					}
				}

			_fdb.Save();
			}
		#endregion

		#region Settings import
		/// <summary>
		/// Rejects files over 2 * 1024 * 1024 = 2,097,152 bytes and rethrows deserialization errors
		/// with the path and reason on separate lines.
		/// </summary>
		private CMExport LoadSettingsExportFile(string path)
			{
			var fi = new System.IO.FileInfo(path);
			if (fi.Length > 2 * 1024 * 1024)
				{
				throw new Exception(Helper.Fill("Settings export file error: {0}", T.The_selected_file_is_too_large.Get(Lang)));
				}

			try
				{
				var ex = Helper.DeserializeFromFile<CMExport>(path);
				return ex;
				}
			catch (Exception e)
				{
				throw new Exception(Helper.Fill("Settings export file loading error:{2}  Path: {0}{2}  Reason: {1}", path, e.Message, Environment.NewLine));
				}
			}

		/// <summary>
		/// The recloser takes the export's recloser type and the database is saved before the
		/// import, so the imported settings are matched against that type; cached tables are
		/// dropped first.
		/// </summary>
		internal void ImportAllSettings(RecloserNode recloser, string path)
			{
			if (_logger != null)
				_logger.MethodCall(System.Reflection.MethodBase.GetCurrentMethod(), recloser, path);

			var ex = LoadSettingsExportFile(path);
			ClearDTCache(recloser);
			recloser.RCType = ex.RecloserType;
			_fdb.Save();

			DTFactory.ImportSettings(recloser, ex, Meta, Lang, DevMode, BuildType);
			}
		#endregion

		#region Journals
		/// <summary>
		/// Resets the log's new-record and unread markers, clears the journal read info and erases
		/// the journal files; a deletion is logged only when at least one file was erased.
		/// </summary>
		internal void DeleteLog(RecloserNode recloser, eWellknownObjects type)
			{
			var log = recloser.GetLogCmdBlock(type);
			if (log == null)
				{
				throw new Exception(Helper.Fill("Unsupported log type={0} for series={1}", type, recloser.Series));
				}

			log.NewRecordsCount = null;
			log.HasUnreadRecs = null;
			recloser.ClearJournalReadInfo(log.Wko);
			int cnt = RecloserHelper.EraseJournalFiles(recloser, type);
			if (cnt > 0)
				{
				if (_logger != null)
					_logger.InternalInfo(Helper.Fill("{0} deleted from database", type));
				}
			}

		/// <summary>
		/// Deletes only the command blocks that are logs.
		/// </summary>
		internal void DeleteAllLogs(RecloserNode recloser)
			{
			foreach (var o in recloser.LogCmdBlocks)
				{
				if (Helper.IsLog(o.Wko))
					DeleteLog(recloser, o.Wko);
				}
			}

		/// <summary>
		/// Reads the most recent journal file into a DataTable for the recloser's type and firmware
		/// version, with no progress reporting.
		/// </summary>
		internal DataTable GetLog(RecloserNode recloser, eWellknownObjects type)
			{
			if (_logger != null)
				_logger.MethodCall(System.Reflection.MethodBase.GetCurrentMethod(), recloser, type);

			var journal = RecloserHelper.CreateJournal(recloser, type);
			var path = recloser.GetLastJournalPath(type);
			BackgroundWorker progress = null;
			var dt = journal.VisualTableFromStorage(path, recloser.RCType, RecloserHelper.GetFwVer(recloser), null, null, progress, Meta, Lang, DevMode, BuildType);
			return dt;
			}

		/// <summary>
		/// Returns the enum alias of a protection-state column value with the "pst_" prefix
		/// removed, so "pst_X" gives "X"; a column without enum metadata throws.
		/// </summary>
		internal string GetFPState(string colName, System.Data.DataRow row)
			{
			var mm = JournalMethods.GetStructMember(row.Table.Columns[colName]);
			if (mm != null && mm.EnumType != null)
				{
				int val = Convert.ToInt32(row[colName]);
				var ev = mm.EnumType.GetValue(val, true);
				string alias = Helper.RemovePrefix(ev.Alias, "pst_");
				return alias;
				}
			else
				throw new Exception(Helper.Fill("Column {0} does not contains ProtState information", colName));
			}
		#endregion

		#region FWPack
		/// <summary>
		/// A lazy iterator: nothing runs until enumeration starts, and the series check inside the
		/// loop runs only once a matching file is found.
		/// </summary>
		public static IEnumerable<FwAssembly> EnumerateFwAssembliesFast(string dir, eDevSeries series, bool withSubDirs = false)
			{
			var opt = withSubDirs ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly;
			var searchPattern = Helper.Fill("*{0}", RecloserHelper.GetFirmwarePackFileExtension(series));
			foreach (var o in FastDirectoryEnumerator.EnumerateFiles(dir, searchPattern, opt))
				{
				FirmwarePackBase pack = null;
				if (series == eDevSeries.Series5)
					pack = RC5.RC5FirmwarePack.Create(o.Path);
				else if (series == eDevSeries.Series15)
					pack = CM15.CM15FirmwarePack.Create(o.Path);
				else
					throw new UnsupportedDevSeriesException(series);
				yield return new FwAssembly(pack);
				}
			}

		/// <summary>
		/// Splits the filter on '-' into MPM, PSM and DRVM parts; more than three parts throws.
		/// "1.2.*-3.4" gives MPM [1, 2, -1, -1] and PSM [3, 4, -1, -1], where -1 means any value.
		/// </summary>
		internal static Dictionary<FirmwareType, int[]> ParseRC5FwAssemblyVerPattern(string pattern)
			{
			var dict = new Dictionary<FirmwareType, int[]>();

			var strs = pattern.Split('-');
			for (int i = 0; i < strs.Length; i++)
				{
				FirmwareType fwType;
				if (i == 0)
					fwType = FirmwareType.MPM;
				else if (i == 1)
					fwType = FirmwareType.PSM;
				else if (i == 2)
					fwType = FirmwareType.DRVM;
				else
					throw new Exception(Helper.Fill("Incorrect version pattern='{0}'", pattern));

				var verStr = strs[i].Trim();
				if (Helper.IsEmpty(verStr))
					throw new Exception(Helper.Fill("Incorrect firmware assembly version '{0}', Version of {1} was not specified", pattern, fwType));

				var verParts = new int[] { -1, -1, -1, -1 };
				var splittedVer = verStr.Split('.');
				for (int j = 0; j < splittedVer.Length; j++)
					{
					// Parts beyond the fourth are ignored.
					if (j >= verParts.Length)
						break;
					var vp = splittedVer[j].Trim();
					if (vp == "*" || Helper.IsEmpty(vp))
						continue;
					int num;
					if (int.TryParse(vp, out num))
						{
						verParts[j] = num;
						}
					else
						{
						throw new ArgumentException(Helper.Fill("Incorrect version {0}='{1}', inside '{2}'", fwType, vp, pattern));
						}
					}
				dict.Add(fwType, verParts);
				}
			return dict;
			}

		/// <summary>
		/// Each mask part that is not negative must equal the version's part. Missing version parts
		/// read as -1, so "1.2" fails a mask of [1, 2, 3, -1] but passes [1, 2, -1, -1]; an empty
		/// string gives false and a malformed one throws.
		/// </summary>
		private static bool IsVerMatch(string verStr, int[] verParts)
			{
			if (Helper.IsEmpty(verStr) || Helper.IsEmpty(verStr.Trim()))
				return false;

			var verMask = verParts;
			var ver = new Version(verStr);
			var examined = new int[] { ver.Major, ver.Minor, ver.Build, ver.Revision };
			for (int i = 0; i < 4; i++)
				{
				var maskItem = verMask[i];
				var examinedItem = examined[i];
				if (maskItem >= 0)
					{
					if (maskItem != examinedItem)
						return false;
					}
				}
			return true;
			}

		/// <summary>
		/// Yields the series 5 assemblies whose versions match every part of the filter; the filter
		/// is parsed only when enumeration starts.
		/// </summary>
		public static IEnumerable<FwAssembly> FindRC5FwAssemblies(string verFilter, string dir, bool withSubDirs)
			{
			var pattern = ParseRC5FwAssemblyVerPattern(verFilter);
			if (pattern == null || pattern.Count == 0)
				throw new Exception("Firmware assembly version required");

			foreach (var o in EnumerateFwAssembliesFast(dir, eDevSeries.Series5, withSubDirs))
				{
				bool match = true;
				foreach (var kv in pattern)
					{
					var parts = o.GetVersion(kv.Key);
					if (!IsVerMatch(parts, kv.Value))
						{
						match = false;
						break;
						}
					}
				if (!match)
					continue;

				yield return o;
				}
			}
		#endregion

		#region Get enums
		/// <summary>
		/// These casts only reinterpret the numeric value, so the two enums must keep matching
		/// numbers for the mapping to hold.
		/// </summary>
		internal static FirmwareType ToFirmwareType(eSoftTypes value)
			{
			return (FirmwareType)value;
			}

		internal static eSoftTypes ToSoftType(FirmwareType value)
			{
			return (eSoftTypes)value;
			}

		internal static LogType ToLogType(eWellknownObjects value)
			{
			return (LogType)value;
			}

		internal static eWellknownObjects ToWellknownObject(LogType value)
			{
			return (eWellknownObjects)value;
			}

		internal static SettingsType ToSettingsType(eWellknownObjects value)
			{
			return (SettingsType)value;
			}

		internal static eWellknownObjects ToWellknownObject(SettingsType value)
			{
			return (eWellknownObjects)value;
			}
		#endregion
		}
	}

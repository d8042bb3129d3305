/*
 * Tracks one device connection: its state, identity fields, the requests queued for it through a
 * BaseSession, and the last record read from each device log. A request is kept in the local list
 * only when the session accepts it with a positive id, and composite requests are listed after
 * their sub-requests. Last-record ids are decoded from raw log data using the object version taken
 * from Ident, so nothing is saved until Ident is set. GetRequestCompletePercentages reports
 * progress for requests that changed after a given time, and folds sub-requests into their
 * composite parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using OBDETO.CM15.Adapter.Conn.Result;
using OBDETO.CM15.Adapter.Protocol;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Ident;
using OBDETO.CM15.Structs.Logs;
using OBDETO.CM15.Structs.Logs.Osc;
using CYDENOR.Common;
using W = CYDENOR.Common.eWellknownObjects;

namespace OBDETO.CM15.Adapter.Conn
{
	class Connection
	{
/*
   "section" means: a master recloser with one or two slaves. The connection with a master 
   feeds the requests to Feeder with "section as standalone" true. What means the Feeder is okey
   with such spec; so we request all each minute.
   If "section as standalone" == false then the Feeder requests states and ident at first only 
   to know where in triad the devices are. After that "states" request commence with slaves
   while master is skipped (for some reasons a master is reluctant to disseminate his state 
   that code was doing, so we don't request his status). Also some fields of slave's status are taken from 
   the armo status. Besides ident is requested only once.   
   */
		public const bool SECTION_AS_STANDALONE = true;
		public readonly string FeederId;
		public readonly string RecloserId;

		/// <summary>
		/// Written only through the State setter, which also records PrevState.
		/// </summary>
		eConnectionState _state;
		/// <summary>
		/// Holds plain requests, sub-requests and composite parents together, so lookups by id or
		/// command match any of them.
		/// </summary>
		readonly List<CM15Request> _requests;
		internal readonly RequestDupsChecker DuplicateChecker = new RequestDupsChecker();
		internal readonly OscAutoRequestHelper OscARQ = new OscAutoRequestHelper();
		/// <summary>
		/// Last record id read from each log; a log with no entry reads as LogRecId.EMPTY.
		/// </summary>
		readonly Dictionary<W, LogRecId> _logLastRec;

		public Connection(uint connectionId, string deviceId, eCM15RecloserType recloserType, 
			string recloserId, string feederId)
		{
			Id = connectionId;
			DeviceId = deviceId;
			RecloserType = recloserType;
			RecloserId = recloserId;
			FeederId = feederId;
			DevLogicalNo = null;
			State = eConnectionState.Unknown;
			SectionFatedState = eConnectionState.Unknown;
			OscRequestTime = null;
			CanApplySoftware = false;
			EnergyMeterPassword = null;
			TimeConnected = null;

			_requests = new List<CM15Request>();

			// Pre-seeded with EMPTY for the known logs; the indexer in SetLogLastRecId still adds
			// any other log on first save.
			_logLastRec = new Dictionary<W, LogRecId>
			{
				{W.RecloserExternalParamsSetLog, LogRecId.EMPTY },
				{W.RelayProtHistoryLog, LogRecId.EMPTY},
				{W.RelayProtParamModLog, LogRecId.EMPTY},
				{W.RelayProtTargetsSetLog, LogRecId.EMPTY},
				{W.ArmFunctionsStateLog, LogRecId.EMPTY},
				{W.ArmHistoryLog, LogRecId.EMPTY},
				{W.OscJournalLog, LogRecId.EMPTY},
				{W.OSCSettingsEntryLog, LogRecId.EMPTY}, 
				{W.RelayProtTestsLog, LogRecId.EMPTY},
				{W.ResidualCurrentCompensatorLog, LogRecId.EMPTY},
				{W.IndicationResetLog, LogRecId.EMPTY},};
		}

		~Connection()
		{
			_requests.Clear();
		}

		public uint Id { get; internal set; }
		public eCM15RecloserType RecloserType { get; private set; }

		internal eConnectionState State
		{
			get { return _state; }
			private set
			{
				// Setting the same state again leaves PrevState untouched, so PrevState is the
				// last distinct state until ClearPrevState sets it to null.
				if (_state != value)
				{
					PrevState = _state;
					_state = value;
				}
			}
		}

		internal eConnectionState? PrevState { get; private set; }

		public string DeviceId { get; private set; }
		public byte? DevLogicalNo { get; private set; }
		public DateTime? OscRequestTime { get; private set; }
		public bool CanApplySoftware { get; set; }
		internal IIdent Ident { get; set; }
		public String EnergyMeterPassword { get; set; }
		internal eConnectionState SectionFatedState { get; set; }

		public DateTime? TimeConnected { get; set; }

		/// <summary>
		/// Because SECTION_AS_STANDALONE is the constant true, this and the two section properties
		/// below are always false.
		/// </summary>
		public bool IsSection
		{
			get { return CM15Helper.IsMI_RI_OF(RecloserType) && !SECTION_AS_STANDALONE; }
		}

		public bool IsSection_Master
		{
			get { return CM15Helper.IsMI(RecloserType) && !SECTION_AS_STANDALONE; }
		}

		public bool IsSection_Slave
		{
			get { return CM15Helper.IsRI_OF(RecloserType) && !SECTION_AS_STANDALONE; }
		}

		public bool IsStandalone
		{
			// MI/RI/OF recloser types count as standalone here as well as the plain standalone
			// types.
			get { return CM15Helper.IsStandalone(RecloserType) || CM15Helper.IsMI_RI_OF(RecloserType); }
		}

		public int RequestCount
		{
			get { return _requests.Count; }
		}

		public bool IsConnected
		{
			get { return State == eConnectionState.Connected; }
		}

		public bool IsNotConnected
		{
			get
			{
				// Unknown is neither connected nor not-connected, so both IsConnected and
				// IsNotConnected are false in that state.
				return State.In(eConnectionState.Disconnected,
					eConnectionState.Connecting);
			}
		}

		public void SetState(eConnectionState state)
		{
			State = state;
		}

		public void ClearPrevState()
		{
			PrevState = null;
		}

		public void SetRecloserType(eCM15RecloserType value)
		{
			RecloserType = value;
		}

		public void SetDeviceId(string value)
		{
			DeviceId = value;
		}

		public void SetDevLogicalNo(byte value)
		{
			DevLogicalNo = value;
		}

		bool EnqueueRequestInternal(BaseSession sess, CM15Request request, bool suspended)
		{
			// The request is listed before the session call and removed again when the session
			// returns an id of zero or less, so a rejected request does not stay in the list.
			_requests.Add(request);

			var id = sess.EnqueueRequest(Id, request.DSDP, request.Do, request.Data, suspended);
			if (id <= 0)
			{
				_requests.Remove(request);
                return false;
			}

			request.AssignId(id);

			return true;
		}

		internal CM15Request EnqueueRequest(BaseSession sess, eCmd cmd, DSDP dsdp, eDo @do, byte[] data = null)
		{
			// Unlike the other overloads, the CM15Request is created only after the session
			// accepts, and null means it was rejected.
			var id = sess.EnqueueRequest(Id, dsdp, @do, data, /*suspended*/false);
			if (id <= 0) return null;

			var req = new CM15Request(id, cmd, Id, false);
			_requests.Add(req);

			return req;
		}

		internal bool EnqueueRequest(BaseSession sess, CM15Request request)
		{
			if (request.IsComposite)
			{
				// Sequential composites send only the first sub-request now, unsuspended; parallel
				// ones send every sub-request suspended and stop at the first rejection without
				// listing the parent.
				if (request.Sequencial)
				{
					var frst = request.SubRequests.First();
					if (!EnqueueRequestInternal(sess, frst, false)) return false;
				}
				else
				foreach (var subr in request.SubRequests)
				{
					if (!EnqueueRequestInternal(sess, subr, true))
					{
						return false;
					}
				}

				// The parent is listed after its sub-requests and gets no session id here.
				_requests.Add(request);
				return true;
			}

			return EnqueueRequestInternal(sess, request, false);
		}

		internal CM15Request EnqueueCompositeRequest(int compositeRequestId, BaseSession sess, eCmd cmd,
			Dictionary<DoDSDP, byte[]> dict, bool sequencial = true)
		{
			var req = CM15Request.CreateCompositeRequest(compositeRequestId, Id, cmd, dict, sequencial);
			if (EnqueueRequest(sess, req)) return req;

			return null;
		}

		internal bool RequestExists(eCmd cmd)
		{
			return _requests.Exists(o => o.Cmd == cmd);
		}

		internal CM15Request FindRequest(int requestId)
		{
			return _requests.FirstOrDefault(o => o.Id == requestId);
		}

		internal void RemoveRequest(CM15Request request)
		{
			_requests.Remove(request);
		}

		internal CM15Request GetRequestAt(int index)
		{
			// Throws for an index outside 0 to RequestCount - 1.
			return _requests[index];
		}

		public void ActualizeOscRequestTime()
		{
			// Only the first call after a clear stamps the time, so the earliest request time is
			// kept.
			if (OscRequestTime == null)
				OscRequestTime = DateTime.Now;
		}

		public void ClearOscRequestTime()
		{
			OscRequestTime = null;
		}

		//==================================================================================

		private void SetLogLastRecId(W logType, LogRecId val)
		{
			_logLastRec[logType] = val;
		}

		public void ClearLogLastRecId(W logType)
		{
			SetLogLastRecId(logType, LogRecId.EMPTY);
		}

		internal LogRecId GetLogLastRecId(W logType)
		{
			LogRecId id;
			return _logLastRec.TryGetValue(logType, out id) ? id : LogRecId.EMPTY;
		}

		internal LogRecId GetLogLastRecId(eCmd cmd)
		{
			// Commands that map to no log give EMPTY.
			var log = ConnHelper.GetLogWko(cmd);
			if (log != W.NULL) return GetLogLastRecId(log);

			return LogRecId.EMPTY;
		}

		private bool SaveLogLastRecId(W logType, int objVer, byte[] data)
		{
			// Empty data keeps the previously saved id.
			if (Helper.IsEmpty<byte>(data)) return false;

			if (logType == W.OscJournalLog)
			{
				// A journal buffer shorter than one OscRec saves nothing and returns false.
				if (data.Length >= OscRec.SIZE)
				{
					var rec = Helper.ByteArrayToStructure<OscRec>(data);
					var last = rec.ToRecId();
					SetLogLastRecId(logType, last);
					return true;
				}
			}
			else
			{
				// A negative size means no record size is known for this log and version.
				var sz = CM15ObjVersions.GetLogRecSize(logType, objVer);
				if (sz < 0) return false;

				// The buffer must hold a whole number of records, otherwise nothing is saved.
				if ((data.Length % sz) != 0)
				{
					return false;
				}
				// The last record is copied out and decoded; e.g. sz 12 and 36 bytes give n 3, so
				// bytes 24 to 35 are used.
				var n = data.Length / sz;
				if (n > 0)
				{
					var last = new byte[sz];
					Array.Copy(data, (n - 1) * sz, last, 0, sz);
					var lastStruct = Helper.ByteArrayToStructure<LogRecId>(last);
					SetLogLastRecId(logType, lastStruct);
					return true;
				}	
			}

			return false;
		}

		internal bool SaveLogLastRecId(W wko, byte[] data)
		{
			// Without Ident no object version is known, so nothing is saved.
			if (Ident != null)
			{
				int ver = Ident.Get(wko);
                return SaveLogLastRecId(wko, ver, data);
			}

			return false;
		}

        internal CM15ResultOfRequestState[] GetRequestCompletePercentages(DateTime lastCheckTime)
        {
			 var ret = new List<CM15ResultOfRequestState>();
					foreach (var req in _requests)
					{
						// Requests without a positive session id are skipped.
						if (req.Id <= 0) continue;
						// Only requests whose percent or keep-alive time is later than
						// lastCheckTime are reported.
						if (!(req.PercentChangeTime > lastCheckTime) && !(req.KeepAliveTime > lastCheckTime)) continue;

						int percent = req.PercentComplete;
						int? subPercent = null;
						DSDP? subDsdp = null;

						int id = req.Id;

						// A sub-request is reported under its composite parent's id, with the
						// parent's percent averaged over its sub-requests.
						if (req.ParentId != null) {
							var par = _requests.FirstOrDefault(o => o.Id == req.ParentId.Value);
							if (par != null && par.IsComposite) {
								id = par.Id;
								percent = 0;

								int subN = 0;
								foreach (var sub in par.SubRequests) {

									// The divisor counts write sub-requests that carry data.
									if (sub.Operation != CM15Request.eOperation.None && sub.Operation == CM15Request.eOperation.Write
										&& !sub.Data.IsEmpty()) {
										++subN;
									}

									percent += sub.PercentComplete;

									// subPercent and subDsdp end up from the last sub-request in
									// list order that has a positive id.
									if (sub.Id > 0) {
										subPercent = sub.PercentComplete;
										subDsdp = sub.DSDP;
									}
								}

								// With no such writes the divisor is the total sub-request count,
								// e.g. 100, 50 and 0 over 3 give 50.
								if (subN == 0) subN = par.SubRequestCount;

								percent /= subN;
							}
						}

						// Entries with zero percent and no sub-request detail are left out.
						if ((percent > 0) || subPercent != null) {
							ret.Add(new CM15ResultOfRequestState(this, id, percent, subDsdp, subPercent));
						}
					}

			return ret.ToArray();
        }
	}
}

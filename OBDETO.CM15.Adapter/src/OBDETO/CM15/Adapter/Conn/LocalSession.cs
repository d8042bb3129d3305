/*
 * Runs one TLS client session to a CM15 controller on a worker thread that the constructor starts.
 * MainThreadProc tries each bundled certificate set in turn, and MainThreadLoop connects, then
 * repeats one cycle: receive a buffer, parse it, send one reply. Parsing first runs the handshake
 * from _lastCommand: Version, then Login, then a Device list that maps device logical numbers to
 * connector connections. After that it routes Response, Query and Device messages to fragment
 * reassembly, re-inquiry and section checks, and answers with a queued request or a Noop. Other
 * threads queue requests through EnqueueRequest and wake the loop through _eventNovelty. Close
 * sets _shutdownFlag and waits on _eventDisconnected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Net.Sockets;
using System.Text;
using OpenSSL.SSL;
using OpenSSL.Core;
using OBDETO.CM15.Adapter.Protocol;
using OBDETO.CM15.Adapter.Properties;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OpenSSL.Crypto;
using OpenSSL.X509;
using System.IO;

namespace OBDETO.CM15.Adapter.Conn
{
	internal sealed class LocalSession : BaseSession
	{
		//--------------------------------------------------------
		#region Consts, structs, enums

		private const int BUFFER_SIZE = 16 * 1024;

		/// <summary>
		/// Pairs a certificate loaded first with a PEM that supplies the certificate chain and the
		/// private key; MainThreadProc tries several such pairs in order.
		/// </summary>
		private class CertData
		{
			public readonly byte[] OrgCrt;
			public readonly byte[] SrvPem;

			public CertData(byte[] orgCrt, byte[] srvPem)
			{
				this.OrgCrt = orgCrt;
				this.SrvPem = srvPem;
			}
		}

		/// <summary>
		/// CommsConnFailed is kept apart from Error so that MainThreadProc can decide whether to
		/// retry with the next certificate pair.
		/// </summary>
		private enum eThreadCode { OK, Error, CommsConnFailed };

		#endregion

		//--------------------------------------------------------
		#region Fields

		private CM15Connector _connector;
		private Thread _thread;

		// Params
		private readonly string _host;
		private readonly UInt16 _port;
		private readonly TimeSpan _connTimeout;
		private readonly string _password;

		private int _passwordUsed;
		/// <summary>
		/// Maps a device logical number (0 to 31) to a connection id; 0 marks a free slot, and
		/// GetDevLogicalNo searches it the other way round.
		/// </summary>
		private readonly uint[] _devLogicalNo_x_ConnectionId;
		/// <summary>
		/// The command last put into _outputStream; it starts as Noop, which is what
		/// Identification_Version requires for the first exchange.
		/// </summary>
		private eCommandType _lastCommand = eCommandType.Noop;
		/// <summary>
		/// Counts consecutive User messages from the peer; any other handled message resets it to
		/// 0.
		/// </summary>
		private uint _repeatCount;
		/// <summary>
		/// Holds one builder for each response RequestId still being reassembled from fragments.
		/// </summary>
		private readonly List<PacketBuilder> _packetBuilders;

		private readonly BytesStream _inputStream;
		private BytesStream _outputStream;

		// Result
		private eSessionState _state;
		private bool _shutdownFlag;

		/// <summary>
		/// Auto-reset: EnqueueRequest and Close set it to end Parsing's 333 ms wait early, and each
		/// Set releases one wait.
		/// </summary>
		private EventWaitHandle _eventNovelty;
		/// <summary>
		/// Manual-reset: set once the worker thread has finished, so every later wait in Close
		/// returns at once.
		/// </summary>
		private EventWaitHandle _eventDisconnected;
		private bool _identComplete;

		/// <summary>
		/// Time of identification while section checks are active; it becomes null once
		/// CheckSectionStructure stops checking.
		/// </summary>
		private DateTime? _timeSectionStructure;
		/// <summary>
		/// The section structure last accepted; a Device report passes only if it differs from this
		/// one.
		/// </summary>
		private Section _kruSection;
		/// <summary>
		/// The candidate structure whose repeats are being counted during the checking window.
		/// </summary>
		private Section _curSection;
		private byte _sectionStructureСoincidenceСount;

		#endregion

		//--------------------------------------------------------
		#region Constructor

		public LocalSession(CM15Connector connector, string host, UInt16 port, string password, TimeSpan timeout)
		{
			this._connector = connector;

			_devLogicalNo_x_ConnectionId = new uint[32];
			_inputStream = new BytesStream();
			_outputStream = new BytesStream();
			_packetBuilders = new List<PacketBuilder>();

			this._host = host;
			this._port = port;
			this._connTimeout = timeout;
			_password = password;
			_passwordUsed = 0;
			_repeatCount = 0;
			_state = eSessionState.Unknown;
			this.CloseStatus = eCM15ConnectionState.Undefined;

			_shutdownFlag = false;
			_eventNovelty = new EventWaitHandle(false, EventResetMode.AutoReset);
			_eventDisconnected = new EventWaitHandle(false, EventResetMode.ManualReset);

			//--------------------------
			// Thread
			_thread = new Thread(this.MainThreadProc);
			// The thread is started last, so MainThreadProc sees every field already set.
			_thread.Start();
			//--------------------------
		}

		~LocalSession()
		{
			if (this._eventNovelty != null)
			{
				this._eventNovelty.Close();
				this._eventNovelty = null;
			}

			if (this._eventDisconnected != null)
			{
				this._eventDisconnected.Close();
				this._eventDisconnected = null;
			}

			this.Close();
		}

		#endregion

		//--------------------------------------------------------
		#region Properties

		public override byte InterfaceId
		{
			get { return (byte)eInterfaceId.Local; }
		}

		public override bool IsConnected
		{
			get { return _state == eSessionState.Connected; }
		}

		public bool IsClosed
		{
			get { return _state == eSessionState.Closed; }
		}

		/// <summary>
		/// Stays Undefined unless an error path sets it; MainThreadLoop relies on this to tell a
		/// normal end from an error.
		/// </summary>
		public eCM15ConnectionState CloseStatus { get; private set; }
		public Exception CloseError { get; private set; }

		#endregion

		//--------------------------------------------------------
		#region General Public methods

		public override void Close()
		{
			// _thread is cleared in finally, so only the first Close call signals and waits, even
			// though callers, MainThreadProc and the finalizer all call Close.
			if (this._thread != null)
			{
				try
				{
					this._shutdownFlag = true;
					// Wakes Parsing if it is waiting on novelty, so the loop sees the flag without
					// the full 333 ms delay.
					this._eventNovelty.Set();

					// Wait two seconds maximum.
					if (!this._eventDisconnected.WaitOne(2 * 1000) && this._thread != Thread.CurrentThread)
					{
						// The link's own thread never aborts itself: Mono, aborting it from itself and from a disconnecting
						// caller at once, left the thread's lock held and crashed the process when freeing the thread.
						this._thread.Abort();
					}
				}
				catch (ThreadAbortException)
				{
				}
				catch (Exception)
				{
				}
				finally
				{
					this._thread = null;
				}
			}

			_state = eSessionState.Closed;
			this.Clear();
		}

		#endregion

		//--------------------------------------------------------
		#region devLogicalNo & connectionId

		private void DeleteConnectionIdAssoc(byte devLogicalNo)
		{
			_devLogicalNo_x_ConnectionId[devLogicalNo] = 0;
		}

		private void SetDevLogicalNo(Connection conn, byte devLogicalNo)
		{
			conn.SetDevLogicalNo(devLogicalNo);
			_devLogicalNo_x_ConnectionId[devLogicalNo] = conn.Id;
		}

		/// <summary>
		/// Any number outside the 32 slots returns 0, the same value as an unmapped slot.
		/// </summary>
		internal uint GetConnectionId(byte devLogicalNo)
		{
			if (0 <= devLogicalNo && devLogicalNo < _devLogicalNo_x_ConnectionId.Length)
			{
				return _devLogicalNo_x_ConnectionId[devLogicalNo];
			}
			return 0;
		}

		/// <summary>
		/// Without a section connection every connection id maps to logical number 0. With one, the
		/// slots are scanned: an id stored in slot 5 gives 5, and an id in no slot gives -1.
		/// </summary>
		internal override int GetDevLogicalNo(uint connectionId)
		{
			if (_connector.SectionConnectionExists())
			{
				for (int i = 0; i < _devLogicalNo_x_ConnectionId.Length; ++i)
				{
					if (_devLogicalNo_x_ConnectionId[i] == connectionId)
					{
						return i;
					}
				}
				return -1;
			}
			return 0;
		}

		#endregion

		//--------------------------------------------------------
		#region Send requests methods

		private void SendClearFragment()
		{
			// Sent as a Request at the end of the device identification step.
			BytesStream fragment = Fragment.GetBytes(0, 0, 0, 0xFF, null);
			this.WriteCmdToOutStream(eCommandType.Request, fragment);
		}

		public override UInt16 EnqueueRequest(uint connectionId, DSDP dsdp, eDo @do,
			byte[] data = null, bool suspend = false)
		{
			// Returns 0 when the session is not connected or the connection has no logical number.
			// Otherwise it returns the request id cut to 16 bits and signals novelty, so a Parsing
			// call waiting after a Noop picks up the request at once.
			if (this.IsConnected)
			{
				int devLogicalNo = this.GetDevLogicalNo(connectionId);

				if (devLogicalNo >= 0)
				{
					uint requestId = this.EnqueueRequest(connectionId, (byte)devLogicalNo,
						dsdp, @do, data, suspend);

					_eventNovelty.Set();
					return (UInt16)requestId;
				}
			}
			return 0;
		}

		private void WriteCmdToOutStream(eCommandType command, UInt16 dw)
		{
			BytesStream bytes = new BytesStream(2);
			bytes.WORD = dw;

			_lastCommand = command;
			// The stream is replaced, not appended to, so each Parsing call leaves one outgoing
			// message, and _lastCommand records that message for the handshake steps.
			_outputStream = Message.GetBytes(command, bytes);
		}

		private void WriteCmdToOutStream(eCommandType command, BytesStream stream)
		{
			_lastCommand = command;
			_outputStream = Message.GetBytes(command, stream);
		}

		private void WriteQuitCmdToOutStream(eErrorCode error)
		{
			this.WriteCmdToOutStream(eCommandType.Quit, (UInt16)error);
		}

		#endregion

		//--------------------------------------------------------
		#region Working methods

		private void Parsing()
		{
			// Turns one received message into the next reply in _outputStream; MainThreadLoop
			// sends whatever is there, and an empty stream ends the loop.
			try
			{
				// Once our Quit has gone out, any reply ends the session: the cleared stream makes
				// MainThreadLoop stop before sending.
				if (_lastCommand == eCommandType.Quit)
				{
					_outputStream.Clear();
					_shutdownFlag = true;
					return;
				}

				// Rewinds the previous reply; a path that writes nothing, such as User below,
				// leaves that reply to be sent again.
				_outputStream.Seek(0);
				Message message = new Message(_inputStream);
				//-----------------
				if (message.CommandId == eCommandType.Quit)
				{
					_shutdownFlag = true;
					_outputStream.Clear();
					return;
				}
				//-----------------
				if (message.CommandId == eCommandType.User)
				{
					// The first and second User messages resend the previous reply; the third
					// (count 3) sends a Quit with RepeatLimitError.
					_repeatCount += 1;
					if (2 < _repeatCount)
					{
						this.CloseStatus = eCM15ConnectionState.RepeatLimitError;
						this.WriteQuitCmdToOutStream(eErrorCode.RepeatLimitError);
						_repeatCount = 0;
					}
					return;
				}
				//-------------
				if (_identComplete)
				{
					ProcessResponce(message);

					// When ProcessResponce has queued a Quit and a section connection exists, that
					// Quit is kept as the reply.
					if (_lastCommand == eCommandType.Quit && _connector.SectionConnectionExists())
					{
						// ничего не нужно отправлять серверу
					}
					else
					{
						// When nothing is queued and the peer sent Noop, this waits up to 333 ms
						// for EnqueueRequest to signal before answering with Noop, which paces the
						// idle Noop exchange.
						ChannelData data = this.DequeueRequest();
						//-----------------
						if (data == null && message.CommandId == eCommandType.Noop &&
							_eventNovelty.WaitOne(333))
						{
							data = this.DequeueRequest();
						}
						//-----------------
						if (!_shutdownFlag)
						{
							if (data != null)
							{
								this.WriteCmdToOutStream(eCommandType.Request, data.Data);
								// Progress is reported with the fragment count and number of the
								// request fragment just written.
								_connector.SetRequestPercentComplete(
									data.ConnectionId, data.RequestId,
									data.FragmentCount, data.FragmentNo);
							}
							else
							{
								this.WriteCmdToOutStream(eCommandType.Noop, new BytesStream());
							}
						}
						else
						{
							// Close set the flag during the wait, so the peer gets a Quit with no
							// error code.
							this.WriteQuitCmdToOutStream(eErrorCode.None);
						}
					}
				}
				else
				{
					// Until identification completes, every message goes to the handshake steps.
					ProcessIdentification(message);
				}
				//-----------------
				_repeatCount = 0;
			}
			catch (Exception exc)
			{
				// Any exception here ends the session with InternalError, and the exception is
				// kept in CloseError.
				CloseStatus = eCM15ConnectionState.UnexpectedSessionError;
				this.CloseError = exc;
				this.WriteQuitCmdToOutStream(eErrorCode.InternalError);
			}
		}

		//----------------------------------------------
		private void ProcessIdentification(Message message)
		{
			// Each step accepts its command only after a particular last sent command. Any other
			// command, or a step that returns false, ends the session with CommandWasNotExpected.
			switch (message.CommandId)
			{
				case eCommandType.Version:
					if (Identification_Version(message))
					{
						return;
					}
					break;
				case eCommandType.Noop:
					if (Identification_Noop(message))
					{
						return;
					}
					break;
				case eCommandType.Device:
					if (Identification_Device(message))
					{
						return;
					}
					break;
			}
			//-----------------
			string comment = $"Command {message.CommandId} was not expected (Prev={_lastCommand})";

			this.CloseStatus = eCM15ConnectionState.RepeatLimitError;
			this.CloseError = new Exception(comment);
			this.WriteQuitCmdToOutStream(eErrorCode.CommandWasNotExpected);
		}

		private bool Identification_Version(Message message)
		{
			// Accepts Version only as the first exchange, while _lastCommand is still Noop.
			if (_lastCommand != eCommandType.Noop)
				return false;

			UInt16 version = message.GetProtocolVersion();
			// Example: peer version 1 is stored in Version and answered with 2, while peer version
			// 3 ends the session with VersionNotSupported.
			if (2 < version)
			{
				this.CloseStatus = eCM15ConnectionState.ProtocolVersionNotSupported;
				this.WriteQuitCmdToOutStream(eErrorCode.VersionNotSupported);
			}
			else
			{
				this.WriteCmdToOutStream(eCommandType.Version, (UInt16)2);
				this.Version = version;
			}
			return true;
		}

		private bool Identification_Noop(Message message)
		{
			// _passwordUsed permits two password logins (values 0 and 1). A third Noop after Auth,
			// or a null password, ends the session with AuthFailed.
			if (_lastCommand == eCommandType.Auth)
			{
				if (_password != null && _passwordUsed < 2)
				{
					_passwordUsed += 1;
					// Peers at version 0 or 1 get the BCD form of the password.
					if (Version <= 1)
					{
						// Byte[BCDLen]
						byte[] byteBuffer = BCDPassword.ToBytes(_password);
						BytesStream bytes = new BytesStream(byteBuffer);
						this.WriteCmdToOutStream(eCommandType.Login, bytes);
					}
					else
					{
						// Byte[16]
						BytesStream bytes = new BytesStream(16);
						bytes.Bytes = Encoding.ASCII.GetBytes(_password);
						this.WriteCmdToOutStream(eCommandType.Login, bytes);
					}
				}
				else
				{
					this.CloseStatus = eCM15ConnectionState.AuthFailed;
					this.WriteQuitCmdToOutStream(eErrorCode.None);
				}
				return true;
			}
			//---------------
			else if (_lastCommand == eCommandType.Version)
			{
				// The first login after the version exchange carries no password. For version 1 or
				// below it is 4 bytes holding 0xFFFFFFFF, otherwise a 16-byte stream whose first
				// byte is 0.
				BytesStream stream = new BytesStream(16);
				if (Version <= 1)
				{
					stream.SetSize(4);
					stream.DWORD = 0xFFFFFFFF;
				}
				else
				{
					stream.BYTE = 0;
				}
				stream.Seek(0);
				this.WriteCmdToOutStream(eCommandType.Login, stream);
				return true;
			}
			return false;
		}

		private bool Identification_Device(Message message)
		{
			// The device list is accepted only right after Auth.
			if (_lastCommand != eCommandType.Auth)
				return false;

			var section = new Section(message.Data);
			// Snapshots are kept only when a section connection exists; CheckSectionStructure uses
			// them to filter later Device reports.
			if (_connector.SectionConnectionExists())
			{
				_timeSectionStructure = DateTime.Now;
				_sectionStructureСoincidenceСount = 0;
				_kruSection = section.Clone();
				_curSection = section.Clone();
			}
			else
			{
				_timeSectionStructure = null;
				_sectionStructureСoincidenceСount = 0;
				_kruSection = null;
				_curSection = null;
			}

			bool mismatchRecloserId = false;
			bool mismatchRecloserType = false;

			lock (_connector.SyncConnections)
			{
				// A first device with an empty id while connections exist ends the session.
				if ((0 < section.Devices.Length) && section.Devices[0].DeviceId.IsEmpty() && _connector.HasConnections)
				{
					this.WriteQuitCmdToOutStream(eErrorCode.None);
					return true;
				}

				bool sectionConnectionExists = _connector.SectionConnectionExists();

				foreach (var device in section.Devices)
				{
					// Only devices with a non-zero Mode and an id are matched; every other device
					// loses its slot mapping.
					if (device.Mode != 0 &&
						device.DeviceId.IsNotEmpty())
					{
						Connection conn = null;
						// A lone connection without a device id adopts the id of the first MI,
						// standalone or RI_OF device.
						if (_connector.Connections.Count() == 1 &&
							_connector.Connections.First().DeviceId.IsEmpty() &&
							(device.Type.IsMI() || device.Type.IsStandalone() || device.Type.IsRI_OF()))
						{
							conn = _connector.Connections.First();
							conn.SetDeviceId(device.DeviceId);
						}
						else
							conn = _connector.GetConnectionByDeviceId(device.DeviceId);

						if (conn != null)
						{
							this.SetDevLogicalNo(conn, device.DevLogicalNo);

							// With a non-zero State, a connection that is not yet connected
							// becomes Connected when its recloser type matches, when it is a
							// section, or when its type is Undefined and it takes the device's
							// type. Any other type difference drops the mapping and flags
							// mismatchRecloserType. With State 0 the connection goes to
							// Connecting.
							if (device.State != 0)
							{
								if (conn.IsNotConnected)
								{
									if (conn.RecloserType == device.Type)
									{
										// Device recognized
										conn.SetState(eConnectionState.Connected);

										if (!conn.IsSection)
										{
											this.AddResponse_Inner(conn.Id, eCmd.Connect, 0);
										}
									}
									else if (conn.IsSection)
									{
										conn.SetState(eConnectionState.Connected);
									}
									else if (conn.RecloserType == eCM15RecloserType.Undefined)
									{
										conn.SetRecloserType(device.Type);
										conn.SetState(eConnectionState.Connected);
										this.AddResponse_Inner(conn.Id, eCmd.Connect, 0);
									}
									else
									{
										// В текущий момент пока до конца не понятно, что делать в этих случаях
										this.DeleteConnectionIdAssoc(device.DevLogicalNo);
										mismatchRecloserType = true;
									}
								}
							}
							else
							{
								conn.SetState(eConnectionState.Connecting);
							}

							// An MI connection that is not the section master stops the scan after
							// its own device.
							if (conn.RecloserType.IsMI() && !conn.IsSection_Master)
							{
								break;
							}
						}
						else
						{
							this.DeleteConnectionIdAssoc(device.DevLogicalNo);
							mismatchRecloserId = true;
						}
					}
					else
					{
						this.DeleteConnectionIdAssoc(device.DevLogicalNo);
					}

					// Without a section connection only logical number 0 is allowed; a device at 1
					// or above returns false, and ProcessIdentification reports that as an
					// unexpected command.
					if ((0 < device.DevLogicalNo) && !sectionConnectionExists)
						return false;
				}

				//=============================================================
				#region Проверка секции соединения

				var connMaster = _connector.Connections.FirstOrDefault();
				// The first connection receives the whole section.
				if (connMaster != null)
				{
					this.AddResponse_Inner(connMaster, section);
				}

				// On any mismatch every connection drops to Connecting, and each one with a
				// non-zero id is unsubscribed; WrongRecloserType takes precedence over
				// DeviceIdMismatch.
				if (mismatchRecloserId || mismatchRecloserType)
				{
					foreach (var conn in _connector.Connections)
					{
						conn.SetState(eConnectionState.Connecting);

						if (conn.Id != 0)
						{
							if (mismatchRecloserType)
							{
								this.AddResponse_Unsubscribe(conn.Id, eCM15ConnectionState.WrongRecloserType);
							}
							else if (mismatchRecloserId)
							{
								this.AddResponse_Unsubscribe(conn.Id, eCM15ConnectionState.DeviceIdMismatch);
							}
						}
					}
				}
				else
				{
					foreach (var conn in _connector.Connections)
					{
						if (conn.IsSection && conn.State == eConnectionState.Connected)
						{
							this.AddResponse_Inner(conn.Id, eCmd.Connect, 0);
						}
					}
				}

				#endregion
				//=============================================================
			}

			// The clear fragment is the reply in both outcomes. Only without a mismatch does
			// _identComplete let later messages reach ProcessResponce; otherwise the next message
			// goes through identification again.
			this.SendClearFragment();

			if (mismatchRecloserId || mismatchRecloserType)
			{
				return true;
			}

			//===========================================
			// Идентификация прошла успешно и можно приступать к передачи запросов
			_identComplete = true;
			//===========================================
			return true;
		}

		//------------------------------------------------
		private bool CheckSectionStructure(Section section)
		{
			// Decides whether a Device report is applied; example with identification at t=0.
			// Reports before 10 s are ignored. Between 10 and 60 s a report must equal the
			// previous one three times running: counts 1, 2, 3, and a differing report resets the
			// count to 0 and becomes the new candidate. After that, or after 60 s, checking stops
			// for good, and a report passes only if it differs from _kruSection, which it then
			// replaces.
			if (this._timeSectionStructure != null)
			{
				TimeSpan ts = DateTime.Now.Subtract(this._timeSectionStructure.Value);

				if (ts.TotalSeconds < 10)
				{
					return false;
				}

				if (ts.TotalSeconds < 60)
				{
					if (!section.Equals(_curSection))
					{
						_sectionStructureСoincidenceСount = 0;
						_curSection = section.Clone();
					}
					else
					{
						_sectionStructureСoincidenceСount += 1;
					}

					if (_sectionStructureСoincidenceСount < 3)
					{
						return false;
					}
				}

				// Все, больше секция проверятся не будет
				_timeSectionStructure = null;
				_sectionStructureСoincidenceСount = 0;
				_curSection = null;
			}

			if (!section.Equals(_kruSection))
			{
				_kruSection = section.Clone();
			}
			else
			{
				return false;
			}

			return true;
		}

		private void ProcessResponceSection(Section section)
		{
			// With a section connection, reports pass only through CheckSectionStructure; without
			// one, every report is applied.
			if (_connector.SectionConnectionExists())
			{
				if (!CheckSectionStructure(section))
				{
					return;
				}
			}

			lock (_connector.SyncConnections)
			{
				// Exceptions are swallowed, so any mapping or state change made before a throw
				// stays in effect.
				try
				{
					//---------------------------
					Device deviceMaster = section.Devices[0];
					//---------------------------
					if (deviceMaster.DeviceId.IsEmpty() && _connector.HasConnections)
					{
						this.WriteQuitCmdToOutStream(eErrorCode.None);
						return;
					}
					//---------------------------
					Connection conn = _connector.GetConnectionByDeviceId(deviceMaster.DeviceId);

					// A missing master connection, or one that is a section slave, ends the
					// session.
					if (conn == null || conn.IsSection_Slave)
					{
						this.WriteQuitCmdToOutStream(eErrorCode.None);
					}
					else
					{
						this.SetDevLogicalNo(conn, 0);

						if (conn.IsSection)
						{
							bool mismatchRecloserId = false;

							// Коннекшин master соответствует секции. Теперь проверяем слейвы
							var connList = _connector.GetSectionConnections(conn);
							// Index 0 is removed, and slaves are then matched against device slots
							// 1 to 31.
							connList.RemoveAt(0);

							// Indexes up to 31, so section.Devices needs at least 32 entries.
							for (byte devLogicalNo = 1; devLogicalNo < 32; ++devLogicalNo)
							{
								Device device = section.Devices[devLogicalNo];
								//------------------------------
								if (device.DeviceId.IsEmpty())
								{
									this.DeleteConnectionIdAssoc(devLogicalNo);
								}
								else
								{
									Connection connSlave = ConnHelper.FindByDeviceId(connList, device.DeviceId);
									if (connSlave == null)
									{
										mismatchRecloserId = true;
										this.DeleteConnectionIdAssoc(devLogicalNo);
									}
									else
									{
										this.SetDevLogicalNo(connSlave, devLogicalNo);

										// A section slave whose device has Mode 0 stays matched
										// but loses its slot mapping.
										if (connSlave.IsSection && device.Mode == 0)
										{
											this.DeleteConnectionIdAssoc(devLogicalNo);
										}
										//------------------------------
										if (device.Mode != 0 && device.State != 0)
										{
											// An active slave that is not yet connected becomes
											// Connected with the reported type and gets a
											// NotifyDeviceTypeChanged response; every active slave
											// leaves connList.
											if (connSlave.State != eConnectionState.Connected)
											{
												connSlave.SetState(eConnectionState.Connected);
												connSlave.SetRecloserType(device.Type);

												this.AddResponse_Inner(
													connSlave.Id, eCmd.NotifyDeviceTypeChanged, 0);
											}
											connList.Remove(connSlave);
										}
									}
								}
							}

							// Slaves not seen active in this report drop from Connected to
							// Connecting.
							while (0 < connList.Count)
							{
								Connection connSlave = connList[0];
								connList.RemoveAt(0);

								if (connSlave.IsConnected)
								{
									connSlave.SetState(eConnectionState.Connecting);
								}
							}

							if (mismatchRecloserId)
							{
								this.WriteQuitCmdToOutStream(eErrorCode.None);
							}
						}
						else
						{
							this.SetDevLogicalNo(conn, 0);
							// A non-section master counts as mismatched unless its device is
							// active (Mode and State non-zero) and has the same recloser type.
							bool mismatchRecloserType = true;

							if (deviceMaster.Mode != 0 && deviceMaster.State != 0)
							{
								mismatchRecloserType = (conn.RecloserType != deviceMaster.Type);
							}

							if (mismatchRecloserType)
							{
								this.AddResponse_Unsubscribe(conn.Id, eCM15ConnectionState.WrongRecloserType);
							}
						}
					}
					//---------------------------
				}
				catch (Exception)
				{
				}
			}
		}

		private void ProcessResponceFragment(Fragment fragment)
		{
			// Builders are found by RequestId. A new fragment 0 from another logical number
			// restarts the build, while a later fragment from another number is ignored.
			PacketBuilder builder = _packetBuilders.FirstOrDefault(
				o => o.RequestId == fragment.RequestId);
			//------------------
			if (builder != null && fragment.Number == 0 && fragment.devLogicalNo != builder.DevLogicalNo)
			{
				_packetBuilders.Remove(builder);
				builder = null;
			}
			//---------------
			if (builder != null && builder.DevLogicalNo != fragment.devLogicalNo)
				return;
			//---------------
			if (builder == null)
			{
				// Logical numbers 32 and above have no slot and give connection id 0.
				uint connectionId = fragment.devLogicalNo < 32 ? this.GetConnectionId(fragment.devLogicalNo) : 0;

				builder = new PacketBuilder(connectionId, (int)fragment.RequestId, fragment.devLogicalNo, (int)fragment.Count);
				_packetBuilders.Add(builder);
			}
			//---------------
			if (builder.FragmentCount != fragment.Number)
				return;
			//---------------
			builder.AddFragment(fragment);
			// Reached only when fragment.Number equals builder.FragmentCount; any other fragment
			// returns above with no progress update.
			_connector.SetRequestPercentComplete(builder.ConnectionId, builder.RequestId,
				builder.TotalFragmentCount, builder.FragmentCount);
			//-----------------
			if (builder.IsReady)
			{
				// A complete packet is posted as a Data response on the builder's connection, and
				// then its builder is discarded.
				Packet packet = builder.Build();
				DSDP dsdp = new DSDP((UInt16)packet.DS, (UInt16)packet.DP);
				if (DSDP.Apply_All_Uploaded_FWs == dsdp && packet.Do == eDo.Value)
				{
					dsdp = DSDP.Get_CanApplySoftware; // Нужно отправлять ответ на DSDP.Get_CanApplySoftware
				}
				//------------------------
				this.AddResponse(eNotifyType.Data, builder.ConnectionId, dsdp, (UInt16)builder.RequestId, packet.Body);
				//------------------------
				_packetBuilders.Remove(builder);
				this.RemoveRequest(builder.RequestId);// Must be last
			}
		}

		private void ProcessResponce(Message message)
		{
			// A Query asks for a resend, and Reinquiry gets its RequestId and AskingNo; after
			// identification, commands other than these three are ignored.
			switch (message.CommandId)
			{
				case eCommandType.Response:
				{
					var fragment = new Fragment(message.Data);
					ProcessResponceFragment(fragment);
					break;
				}
				case eCommandType.Query:
				{
					var fragment = new Fragment(message.Data);
					this.Reinquiry(fragment.RequestId, fragment.AskingNo);
					break;
				}
				case eCommandType.Device:
				{
					var section = new Section(message.Data);
					ProcessResponceSection(section);
					break;
				}
			}
		}

		//--------------------------------------------------------
		private static bool LogSSLErrors(uint nLockError = 0)
		{
			// Drains the whole OpenSSL error queue, wrapping each code in OpenSslError, and
			// reports whether nLockError was among them. With the default 0 it always returns
			// false, because the loop stops at 0.
			bool foundlockError = false;
			uint nError = 0u;

			do
			{
				nError = Native.ERR_get_error();

				if (nError != 0)
				{
					foundlockError |= (nLockError == nError);
					new OpenSslError(nError);
				}
			} while (nError != 0);

			return foundlockError;
		}


		//***************************************************************************
		private static int SSL_CTX_use_certificate_X(SslContext ctx, byte[] certBytes)
		{
			// Sets the certificate read from the bytes as the context's certificate and returns
			// OpenSSL's result, where 0 means failure.
			BIO bio = new BIO(certBytes);
			X509Certificate cert = new X509Certificate(bio);
			int retval = ctx.UseCertificate(cert);
			return retval;
		}

		private static int SSL_CTX_use_PrivateKey_X(SslContext ctx, byte[] certBytes)
		{
			BIO pemBio = new BIO(certBytes);
			// Reads the private key from the PEM bytes with no passphrase.
			CryptoKey pkey = CryptoKey.FromPrivateKey(pemBio, (string)null);
			int retVal = ctx.UsePrivateKey(pkey);
			return retVal;
		}

		private static int SSL_CTX_use_certificate_chain_X(SslContext ctx, byte[] certBytes)
		{
			// Clears the error queue first, so ERR_peek_error below sees only errors from loading
			// this certificate.
			CryptoUtil.ClearErrors();
			BIO pemBio = new BIO(certBytes);
			X509Certificate cert = new X509Certificate(pemBio);
			int retVal = ctx.UseCertificate(cert);

			if (Native.ERR_peek_error() != 0)
			{
				retVal = 0;
			}
			if (retVal != 0)
			{
				IntPtr hx;
				int certResult;

				do
				{
					// Each further certificate in the same BIO is added as an extra chain
					// certificate; the loop ends when no more can be read or adding one fails.
					hx = Native.PEM_read_bio_X509(pemBio.Handle, IntPtr.Zero, null, IntPtr.Zero);

					if (hx == IntPtr.Zero)
					{
						break;
					}

					certResult = Native.SSL_CTX_add_extra_chain_cert(ctx.Handle, hx);
				} while (certResult != 0);

				// A non-null handle here means adding failed, so that certificate is freed and 0
				// is returned; an added certificate is owned by the context and is not freed.
				if (hx != IntPtr.Zero)
				{
					Native.X509_free(hx);
					return 0;
				}

				// Reading past the last certificate leaves an error in the queue; only that
				// end-of-input error is cleared, and any other error makes the call fail.
				uint errorCode = Native.ERR_peek_last_error();

				// NOTE: the following code mimics NO_CERTIFICATE_OR_CRL_FOUND macro of OpenSSL.
				// (ERR_LIB_PEM = 9, PEM_R_NO_START_LINE = 108)
				if ((Native.ERR_GET_LIB(errorCode) == 9)
					&& (Native.ERR_GET_REASON(errorCode) == 108))
				{
					CryptoUtil.ClearErrors();
				}
				else
				{
					retVal = 0;
				}
			}

			return retVal;
		}

		//***************************************************************************
		// Основный поток
		private eThreadCode MainThreadLoop(SslContext sslContext)
		{
			#region ######
			// Основная причина ловить эксепшн в этой функции заключается
			// в необходимости иметь возможность сделать Socket.Close одновременно
			// с тем, что поток может блокироваться на Connect
			// Т.е. в данный момент разработчики .Net позаботились о том, чтобы
			// вынести socket.Close в отдельный тред и там делать thread abort для тех
			// тредов, которые заблокировались...
			#endregion

			Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			SSLSocket sockWrapper = new SSLSocket();

			try
			{
				// A failure to create the SSL socket ends with CreateSslSocketFailed, and no other
				// certificate set is tried.
				if (sockWrapper.Create(sslContext, sock) == false)
				{
					LogSSLErrors(0);
					this.CloseStatus = eCM15ConnectionState.CreateSslSocketFailed;
					return eThreadCode.Error;
				}

				if (sockWrapper.Connect(this._host, this._port, this._connTimeout) == false)
				{
					// A connect failure returns CommsConnFailed without setting CloseStatus,
					// leaving MainThreadProc to choose between a retry and an error from the SSL
					// error queue.
					return eThreadCode.CommsConnFailed;
				}
					
				this._state = eSessionState.Connected;

				byte[] readBuffer = new byte[BUFFER_SIZE];
				//-----------------------------------
				int received;
				int sent;
				// The peer speaks first: each pass receives one buffer, parses it as one message,
				// and sends the single reply that Parsing left.
				while (true)
				{
					if (_shutdownFlag)
						break;

					received = sockWrapper.Receive(readBuffer, BUFFER_SIZE);

					if (_shutdownFlag)
						break;

					// Zero or less means the connection closed or failed; the SSL error is queried
					// and the loop ends.
					if (received <= 0)
					{
						sockWrapper.Ssl.GetError(received);
						break;
					}

					_inputStream.SetBytes(readBuffer, received);
					this.Parsing();
					//-----------------
					if (_shutdownFlag || _outputStream.Length <= 0)
						break;

					sent = sockWrapper.Send(_outputStream.Bytes, _outputStream.Length);

					if (sent <= 0)
					{
						sockWrapper.Ssl.GetError(sent);
						break;
					}
					else
					{
						// A partial send only queries the SSL error, and the loop goes on.
						if (sent != _outputStream.Length)
						{
							sockWrapper.Ssl.GetError(sent);
						}
					}
				}
				//-----------------------------------
				sockWrapper.Close();
			}
			catch (SocketException exc)
			{
				this.CloseStatus = eCM15ConnectionState.SocketError;
				this.CloseError = exc;
			}

			// Any CloseStatus set during the session, whether by Parsing or by the socket catch,
			// turns the result into Error.
			if (eCM15ConnectionState.Undefined != this.CloseStatus)
				return eThreadCode.Error;

			return eThreadCode.OK;
		}

		//----------------------------------
		private static bool ApplyCertificates(SslContext sslContext, CertData data)
		{
			// Order matters: OrgCrt is loaded first, then SrvPem's certificate and chain, then
			// SrvPem's key. CheckPrivateKey fails if the key does not match the certificate loaded
			// last, and any 0 result stops the sequence.
			if (SSL_CTX_use_certificate_X(sslContext, data.OrgCrt) == 0)
			{
				return false;
			}
			//-------
			if (SSL_CTX_use_certificate_chain_X(sslContext, data.SrvPem) == 0)
			{
				return false;
			}
			//-------
			if (SSL_CTX_use_PrivateKey_X(sslContext, data.SrvPem) == 0)
			{
				return false;
			}
			//-------
			if (sslContext.CheckPrivateKey() == 0)
			{
				return false;
			}
			return true;
		}

		// Главная нить контроллера
		private void MainThreadProc()
		{
			// Certificate sets are tried in this order.
			var certificateData = new[]
			{
				new CertData(Resource1.ORGCRT, Resource1.SERVERPEM), // Для CM15 контроллеров до версии 2.6.0.0
				new CertData(Resource1.ORGCRT20110302, Resource1.SERVERPEM20110302),
				new CertData(Resource1.ORGCRT20100701, Resource1.SERVERPEM20100701)
			};

			for (int cdIdx = 0; cdIdx < certificateData.Length; cdIdx += 1)
			{
				try
				{
					// Each attempt uses a fresh TLS 1.1 context.
					using (SslContext sslContext = new SslContext(SslMethod.TLSv11_method))
					{
						// A certificate load failure stops all attempts instead of trying the next
						// set.
						if (!ApplyCertificates(sslContext, certificateData[cdIdx]))
						{
							LogSSLErrors(0);
							break;
						}
						//-----
						var code = MainThreadLoop(sslContext);
						// Only a connect failure with that specific SSL error code in the queue
						// moves on to the next set; any other connect failure sets
						// CommsConnFailed.
						if (code == eThreadCode.CommsConnFailed)
						{
							// Проверяем ошибку SSL для попытки подключения с другим сертификатом
							if (LogSSLErrors(336151570))
							{
								// Будет другая попытка подключения с другим сертификатом
								continue;
							}

							// Вывод сообщения об ошибке соединения с сервером
							this.CloseStatus = eCM15ConnectionState.CommsConnFailed;
						}
					}
					// Every other outcome, including a normal end, stops the attempts.
					break;
				}
				catch (Exception exc)
				{
					this.CloseStatus = eCM15ConnectionState.UnexpectedSessionError;
					this.CloseError = exc; 
					LogSSLErrors(0);
					break;
				}
			}

			// Setting the disconnected event before calling Close lets Close's wait return at
			// once, so this thread never aborts itself, and any caller waiting in Close is
			// released.
			this._state = eSessionState.Closed;
			this._eventDisconnected.Set();
			this.Close();
		}

		#endregion

		//--------------------------------------------------------
	}
}

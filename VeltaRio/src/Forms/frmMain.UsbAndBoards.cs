/*
 * Handles the main form's RC5 USB connection and several board and toolbar actions. A USBClass
 * watcher gets window messages from WndProc and keeps a connected flag; that flag decides whether
 * the USB hint panel or the toolbar button is shown. Before a connection the code checks Device
 * Manager problem codes for the two RC5 vendor IDs and offers a driver install. A connection
 * wizard then leads to a matching or new recloser node. A background worker dispatches sessions
 * for all reclosers under a tree lock and reports back to the UI thread, which refreshes the
 * boards and the tree. The rest covers language switching, node property editors, and import,
 * export and the TCC library.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO;
using OBDETO.AllDevices;
using OBDETO.AllDevices.CM15;
using OBDETO.AllDevices.RC5;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Data.TCC;
using MellaVan.Data;
using OBDETO.Legacy;
using OBDETO.Localization;
using OBDETO.RC5;
using OBDETO.UI;
using OBDETO.UI.CMBoard;
using OBDETO.UI.TCC;
using VeltaRio.Controls;
using VeltaRio.Properties;
using USBClassLibrary;
using DevConnClasses = CYDENOR.Common.eDevSeries;

namespace VeltaRio.Forms
{
	public partial class frmMain : LocalizedForm
	{
		/// <summary>
		/// The hint panel follows visible. The toolbar button appears only when a device is
		/// connected, the tree has nodes and the hint is hidden, so in that case the two never show
		/// together; in every other case both the hint and the button stay hidden unless visible is
		/// true.
		/// </summary>
		void ToggleRC5USBHint(bool visible)
		{
			lciUSBConnectionRC5.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;

			if (_RC5USBDeviceConnected && Tree != null && Tree.Nodes.Count > 0)
				bbiShowUSB.Visibility = visible ? BarItemVisibility.Never : BarItemVisibility.Always;
			else
				bbiShowUSB.Visibility = BarItemVisibility.Never;
		}

		void ShowRC5USB()
		{
			ToggleRC5USBHint(true);
		}

		void HideRC5USB()
		{
			ToggleRC5USBHint(false);
		}

		/// <summary>
		/// Shows the hint only when both conditions hold. Example: device plugged in but no
		/// databases in the tree gives visible false, so the hint is hidden and the button stays
		/// hidden.
		/// </summary>
		void RefreshRC5USBHintVisibility()
		{
			ToggleRC5USBHint(_RC5USBDeviceConnected && Tree != null && Tree.Nodes.Count > 0);
		}

		/// <summary>
		/// Hiding the hint here makes the toolbar button visible again when a device is connected
		/// and the tree has nodes.
		/// </summary>
		void hlUSBConnectRC5_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			HideRC5USB();
		}

		/// <summary>
		/// Returns true when no device under either vendor ID reports a nonzero problem code,
		/// including when no device is found at all. Otherwise it shows a dialog and returns false
		/// even after a driver install, so callers stop and the user has to start the connection
		/// again.
		/// </summary>
		bool ShowUSBDriverNotInstalledDialogIfNeeded()
		{
			uint? usbVID = null;
			uint problemCode = 0;
			string devDesc = null;
			// Vendor IDs are scanned in order; the first one with a problem device wins, and only
			// that list's first problem device is reported.
			foreach (uint currVID in new uint[] { RC5USBDeviceVID, RC5USBDeviceVID_MVT })
			{
				var devList = new List<USBClass.DeviceProperties>();
				USBClass.GetUSBDevice(currVID, 1, ref devList, false);
				var devListWithProblemCode = devList.Where(o => o.ProblemCode != 0).ToArray();

				if (devListWithProblemCode.Length > 0)
				{
					usbVID = currVID;
					devDesc = devListWithProblemCode[0].DeviceDescription;
					problemCode = devListWithProblemCode[0].ProblemCode;
					break;
				}
			}
			if (!usbVID.HasValue) return true;
			var problemCodeEnum = (USBClass.eCM_Problems)problemCode;
			// A localized description from the metadata enum table is preferred; the enum name is
			// the fallback.
			string problemDesc = Meta.GetSysEnumValName(null, eSysEnums.DevManagerProblemCode, (int)problemCode, Lang) ?? problemCodeEnum.ToString();

			// Only a failed install or an unconfigured device gets the offer to run the driver
			// installer; any other problem code just shows the device and problem text.
			if (problemCodeEnum.In(USBClass.eCM_Problems.FAILED_INSTALL, USBClass.eCM_Problems.NOT_CONFIGURED))
			{
				var appPath = Path.GetDirectoryName(Application.ExecutablePath);
				var driversPath = Path.Combine(appPath, "drivers");
				var usbDeivcePath = Path.Combine(driversPath, @"usb\RC5");
				if (XtraMessageBox.Show(T.S110.Get(Lang).Fill(devDesc, problemDesc, usbDeivcePath), T.S111.Get(Lang),
						MessageBoxButtons.YesNo, MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.Yes)
				{
					var psi = new ProcessStartInfo();

					// A 64-bit OS uses dpinst64 with a Windows 10 package (a separate folder for
					// the MVT vendor ID) when the major version is 10 or higher, else the Windows
					// 7 package. A 32-bit OS uses dpinst with /LM, the Vista folder for major
					// version 6 or higher. The /PATH values are relative to WorkingDirectory.
					if (Program.Is64BitOperatingSystem)
					{
						psi.FileName = Path.Combine(driversPath, "dpinst64.exe");
						if (Environment.OSVersion.Version.Major >= 10)
						{
							if (usbVID == RC5USBDeviceVID_MVT && usbVID.HasValue)
								psi.Arguments = "/PATH \"usb\\RC5\\Win10\\x64_mvt\"";
							else
								psi.Arguments = "/PATH \"usb\\RC5\\Win10\\x64\"";
						}
						else
						{
							psi.Arguments = "/PATH \"usb\\RC5\\Win7\\x64\\package\"";
						}
						psi.WorkingDirectory = driversPath;
					}
					else
					{
						psi.FileName = Path.Combine(driversPath, "dpinst.exe");
						if (Environment.OSVersion.Version.Major >= 6)
							psi.Arguments = "/LM /PATH \"usb\\RC5\\Vista\\x32\"";
						else
							psi.Arguments = "/LM /PATH \"usb\\RC5\\x32\"";
						psi.WorkingDirectory = driversPath;
					}

					if (psi != null)
					{
						// The runas verb requests elevation and works only through the shell. A
						// Win32Exception, such as a declined elevation prompt, is swallowed, and
						// WaitForExit blocks the UI thread until the installer ends.
						psi.UseShellExecute = true;
						psi.Verb = "runas";
						psi.ErrorDialog = true;
						try
						{
							var process = Process.Start(psi);
							if (process != null) process.WaitForExit();
						}
						catch (Win32Exception)
						{
						}
					}
				}
			}
			else
			{
				XtraMessageBox.Show("{0}\r\n{1}".Fill(devDesc, problemDesc), T.S111.Get(Lang),
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

		/// <summary>
		/// Steps in order: the tree must have nodes, the driver check must pass, and at least one
		/// non-detached feeder must exist. Only then does the wizard run and its single search
		/// result get mapped to a recloser node.
		/// </summary>
		void hlUSBConnectRC5_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			if (Tree == null || Tree.Nodes.Count == 0)
			{
				XtraMessageBox.Show(T.There_are_no_databases_Create_one_first.Get(Lang), T.Operation_cannot_be_continued.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (!ShowUSBDriverNotInstalledDialogIfNeeded())
				return;

			// With no attached feeder, the user is offered the new-feeder command if the current
			// node allows one; otherwise the flow ends with an error.
			if (Tree.GetFeeders().Count(o => !o.IsDetached) == 0)
			{
				if (Tree.CanCreateFeeder(CurrentNode) && !CurrentNode.IsDetached)
				{
					if (XtraMessageBox.Show(T.S113.Get(Lang), T.S114.Get(Lang), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
						bbiNewFeeder.PerformClick();
				}
				else
				{
					XtraMessageBox.Show(T.S600.Get(Lang), T.ConnErrorCaption.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			// Counted again because the new-feeder command may have been cancelled.
			if (Tree.GetFeeders().Count(o => !o.IsDetached) == 0)
			{
				return;
			}

			HideRC5USB();
			// The hint is hidden while the wizard runs; a cancelled wizard restores it through
			// RefreshRC5USBHintVisibility.
			var dlg = new frmConnectionWizard(DevConnClasses.RC5, new CMConnectionCfg() { ConnectionType = eCMConnectionTypes.UsbRC5 }, Meta, Lang);
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if (dlg.RC5SearchResult != null && dlg.RC5SearchResult.Count > 0)
				{
					// Exactly one found device continues. Several are listed in an error separated
					// by dashed lines; a null or empty result does nothing.
					if (dlg.RC5SearchResult.Count == 1)
					{
						var kv = dlg.RC5SearchResult.First();
						var serNum = kv.Key.ToString();
						var baseInfo = dlg.RC5SearchResult.First().Value;
						// A null value means the serial number was found but no base info came
						// with it.
						if (baseInfo == null)
						{
							XtraMessageBox.Show(T.S116.Get(Lang).Fill(serNum), T.ConnErrorCaption.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}

						// ищем подходящего рекло€йдера
						var reclosers = Tree.FindReclosers(serNum, DevConnClasses.RC5, true);
						// No recloser with this serial: the editor opens prefilled from baseInfo.
						// On OK with a feeder, the recloser is added to the database and the tree
						// and the board connects over USB; on cancel or a null feeder nothing more
						// happens.
						if (reclosers.Length == 0)
						{
							//не нашли - создаем новый рекло€йдер в текущем фидере
							var dlgR = new frmRecloserEditor(T.S115.Get(Lang), baseInfo, Tree, CurrentNode, Meta, Lang);
							if (dlgR.ShowDialog() == System.Windows.Forms.DialogResult.OK)
							{
								var fdr = dlgR.Feeder;
								if (fdr != null)
								{
									var newRecloser = fdr.FDb.NewRecloser(dlgR.Recloser, fdr, true);
									AddTreeNode(newRecloser);
									ctrlRC5Board1.ConnectUSB();
									return;
								}
							}
						}
						else
						{
							RecloserNode destRecloser = null;
							// Several matches need the user to pick one; cancelling the selector
							// aborts the connection.
							if (reclosers.Length == 1)
								destRecloser = reclosers[0];
							else
							{
								var dlgAmbigous = new dlgAmbigousRecloserSelector(reclosers, Tree, Meta, Lang);
								if (dlgAmbigous.ShowDialog() == System.Windows.Forms.DialogResult.OK)
									destRecloser = dlgAmbigous.SelectedRecloser;
								else
									return;
							}
							//нашли - подключаемс€
							if (destRecloser.FirmwareVersion != baseInfo.MPMVersionString && !Helper.IsEmpty(baseInfo.MPMVersionString))
							{
								// Stored only when the device reports a non-empty version that
								// differs from the saved one.
								destRecloser.FirmwareVersion = baseInfo.MPMVersionString;
								destRecloser.FDb.Save();
							}
							//если рекло€йдер был добавлен до того как по€вилась поддержка контроллера или модели - обновл€ем свойства
							if (destRecloser.RCType != (int)baseInfo.RCType && destRecloser.RCType == (int)eRCTypes.Unknown)
							{
								// Only an Unknown type is replaced, so a known stored type is
								// never overwritten; each change is saved on its own.
								destRecloser.RCType = (int)baseInfo.RCType;
								destRecloser.FDb.Save();
							}
							// The tree node is focused before ConnectUSB. If the recloser is not
							// in the tree list, its path is shown and no connection is made.
							var treeNode = tlNodes.FindNodeByKeyID(destRecloser.vId);
							if (treeNode != null)
							{
								tlNodes.FocusedNode = treeNode;
								ctrlRC5Board1.ConnectUSB();
								return;
							}
							else
								XtraMessageBox.Show(destRecloser.GetReadablePath(), "Node not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					else
					{
						// Each search entry's text is joined with a dashed separator.
						string records = dlg.RC5SearchResult.Select(o => o.ToString()).Join("-------------\r\n");
						XtraMessageBox.Show(T.S29.Get(Lang).Fill(records), T.ConnErrorCaption.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
			}
			else
				RefreshRC5USBHintVisibility();
		}


		/// <summary>
		/// Runs on the worker thread and passes roughly every 100 ms until cancellation. Each pass
		/// locks the tree, dispatches sessions, and rebuilds log messages when there are new events
		/// or online-state changes. Exceptions are swallowed so the loop keeps running, and the
		/// lock is released in finally. A null tree just sleeps.
		/// </summary>
		void wrkConnDispatcher_DoWork(object sender, DoWorkEventArgs e)
		{
			var wrk = sender as System.ComponentModel.BackgroundWorker;
			do
			{
				if (Tree != null)
				{
					try
					{
						Tree.LockForDispatch();
						var reclosers = Tree.GetReclosers();
						SessMgr.Dispatch(reclosers, wrk, Meta, Lang, Settings.Default.DevMode, Program.BuildType);
						var changedCnt = reclosers.Count(o => o.OnlineChangedFlag);
						if (SessMgr.NewEventCnt > 0 || changedCnt > 0)
						{
							foreach (var reclData in reclosers)
							{
								//если запись лога не содержит еще не построенного сообщени€, либо оно устарело - перестраиваем его
								var logRecs = reclData.ConnLog.Where(o => o.Message.IsEmpty() || o.NeedRecalcMesageText).ToArray();
								// NPT log records get no message built, but their recalc flags are
								// still cleared below.
								if (reclData.Series != eDevSeries.NPT)
								{
									ConnLogHelper.SetConnLogMessage(reclData.Series, logRecs, Meta, Lang, Settings.Default.DevMode);
								}
								foreach (var logRec in logRecs)
									if (logRec.NeedRecalcMesageText) logRec.NeedRecalcMesageText = false;
							}
							// The int payload is the new-event count that ProgressChanged uses to
							// refresh the boards.
							wrk.ReportProgress(0, SessMgr.NewEventCnt);
						}
					}
					catch (Exception)
					{
					}
					finally
					{
						Tree.ReleaseLock();
					}
				}
				System.Threading.Thread.Sleep(100);

			} while (!wrk.CancellationPending);
			// Marking the result cancelled makes RunWorkerCompleted treat the normal stop as
			// silent.
			e.Cancel = true;
		}
		/// <summary>
		/// Runs on the UI thread. An int payload refreshes both boards when it is above zero, then
		/// clears the online-changed flags and redraws the tree, so the worker's next count starts
		/// from zero. A string payload becomes the status text; for example "Connecting" is shown
		/// as "Connecting...".
		/// </summary>
		void wrkConnDispatcher_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (e.UserState is int)
			{
				if ((int)e.UserState > 0)
				{
					ctrlRC5Board1.RefreshSessionData();
					ctrlCM15Board1.RefreshSessionData();
				}
				if (Tree != null)
				{
					var changedRecs = Tree.GetReclosers().Where(o => o.OnlineChangedFlag).ToArray();
					if (changedRecs.Length > 0)
					{
						foreach (var rec in changedRecs)
							rec.ClearOnlineChangedFlag();
						tlNodes.Refresh();
					}
				}
			}
			else if (e.UserState is string)
			{
				string mess = (string)e.UserState;
				if (!mess.EndsWith("..."))
					mess = mess + "...";
				bsiProgressMessage.Caption = mess;
				bsiProgressMessage.Visibility = Helper.IsEmpty(mess) ? BarItemVisibility.Never : BarItemVisibility.Always;
			}
		}
		/// <summary>
		/// A cancelled run, the worker's normal exit, shows nothing; an error shows the error form.
		/// </summary>
		void wrkConnDispatcher_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled) return;
			if (e.Error != null)
				frmError.ShowError("Connection dispatcher interrupted", e.Error);
		}
		/// <summary>
		/// Every assignment refreshes hint visibility, even when the value is unchanged.
		/// </summary>
		bool RC5USBDeviceConnected
		{
			get { return _RC5USBDeviceConnected; }
			set
			{
				_RC5USBDeviceConnected = value;
				RefreshRC5USBHintVisibility();
			}
		}
		/// <summary>
		/// True when GetUSBDevice reports a device for either vendor ID; it fills the shared
		/// ListOfUSBDeviceProperties.
		/// </summary>
		bool CheckRC5USBConnected()
		{
			foreach (var USBDeviceVID in new uint[] { RC5USBDeviceVID, RC5USBDeviceVID_MVT })
			{
				if (USBClass.GetUSBDevice(USBDeviceVID, 1, ref ListOfUSBDeviceProperties, false))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Creates the USB watcher, subscribes its three events, sets the initial connected state
		/// and registers the form's window handle for device-change notifications.
		/// </summary>
		private void InitUSBControl()
		{

			USBPort = new USBClass();
			ListOfUSBDeviceProperties = new List<USBClass.DeviceProperties>();

			// Register an event to receive a notification when
			// a USB device is attached.
			USBPort.USBDeviceAttached += new USBClass.USBDeviceEventHandler(USBPort_USBDeviceAttached);

			// Register an event to receive a notification when
			// a USB device is removed.
			USBPort.USBDeviceRemoved += new USBClass.USBDeviceEventHandler(USBPort_USBDeviceRemoved);

			// Register an event to receive a notification when
			// the USB device list changes.
			USBPort.USBDeviceListChanged += new USBClass.USBDeviceEventHandler(USBPort_USBDeviceListChanged);

			// Setting false and then possibly true runs the setter, so hint visibility is
			// refreshed at startup.
			RC5USBDeviceConnected = false;

			if (CheckRC5USBConnected())
				RC5USBDeviceConnected = true;

			// if you do not use a service or a invisable form you have to notify the library of the message 
			// or the it will never fire the events.
			// If you use a service or invisable form call the ProcessWindowsMessage from there.
			USBPort.RegisterForDeviceChange(true, this.Handle);

		}


		/// <summary>
		/// All three handlers rescan both vendor IDs instead of reading the event arguments.
		/// </summary>
		private void USBPort_USBDeviceListChanged(Object sender, USBClass.USBDeviceEventArgs e)
		{
			RC5USBDeviceConnected = CheckRC5USBConnected();
		}

		private void USBPort_USBDeviceAttached(Object sender, USBClass.USBDeviceEventArgs e)
		{
			RC5USBDeviceConnected = CheckRC5USBConnected();
		}

		private void USBPort_USBDeviceRemoved(Object sender, USBClass.USBDeviceEventArgs e)
		{
			RC5USBDeviceConnected = CheckRC5USBConnected();
		}
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// if you do not use a service or a invisable form you have to notify the library of the message 
			// or the it will never fire the events.
			// If you use a service or invisable form send the message there.
			Boolean Handled = false;

			// Every message goes to the USB watcher first. Handled is ignored, so the base form
			// always processes the message too.
			USBPort.ProcessWindowsMessage(m.Msg, m.WParam, m.LParam, ref Handled);

			base.WndProc(ref m);

		}

		/// <summary>
		/// Static and tied to the current thread's UI culture. The setter does nothing when the
		/// culture is equal; otherwise it updates the DevExpress localizers and every open
		/// LocalizedForm, and saves the language in settings.
		/// </summary>
		public static System.Globalization.CultureInfo GlobalUICulture
		{
			get { return System.Threading.Thread.CurrentThread.CurrentUICulture; }
			set
			{
				if (!GlobalUICulture.Equals(value))
				{
					System.Threading.Thread.CurrentThread.CurrentUICulture = value;
					SetLangForDevExCustomLocalizers(value.ToLang());
					foreach (var frm in Application.OpenForms.OfType<LocalizedForm>())
						frm.Culture = value;
					Settings.Default.Language = value.ToLang().ToString();
					Settings.Default.Save();
				}
			}
		}

		void beiLang_EditValueChanged(object sender, EventArgs e)
		{
			// Values that are not a CultureInfo are ignored.
			var culture = beiLang.EditValue as System.Globalization.CultureInfo;
			if (culture == null) return;
			Cursor = Cursors.WaitCursor;
			GlobalUICulture = culture;
			Cursor = Cursors.Arrow;

		}

		void dummy()
		{

		}

		/// <summary>
		/// Changes are written through FDb and saved only when the editor returns OK.
		/// </summary>
		void ShowDatabasePropEditor(DatabaseNode dbNode)
		{
			var dbEditor = new frmDatabaseEditor(dbNode, Tree, Lang);
			if (dbEditor.ShowDialog() == DialogResult.OK)
			{
				dbNode.FDb.UpdateDatabase(dbEditor.Database);
				dbNode.FDb.Save();
			}
		}
		bool ShowFeederPropEditor(FeederNode feeder)
		{
			var fEditor = new frmFeederEditor(feeder, Meta);
			if (fEditor.ShowDialog() == DialogResult.OK)
			{
				feeder.FDb.UpdateFeeder(fEditor.Feeder);
				feeder.FDb.Save();
				return true;
			}
			return false;
		}
		/// <summary>
		/// A null recloser or a cancelled editor returns false and saves nothing.
		/// </summary>
		bool ShowRecloserPropEditor(RecloserNode recloser)
		{
			if (recloser != null)
			{
				var rEditor = new frmRecloserEditor(recloser, Meta, Lang, Settings.Default.DevMode, Program.BuildType);
				if (rEditor.ShowDialog() == DialogResult.OK)
				{
					recloser.FDb.UpdateRecloser(rEditor.Recloser);
					recloser.FDb.Save();
					return true;
				}
			}
			return false;
		}
		void ShowDataViewer(OnShowDataViewerEventArgs args)
		{
			if (args == null || args.Node == null) return;
			Cursor = Cursors.WaitCursor;
			UiHelper.ShowDataViewer(args.Node, args.DataType, Meta, Lang, Settings.Default.DevMode, Program.BuildType, SessMgr);
			Cursor = Cursors.Default;
		}

		void ctrlFeederBoard1_OnNodePropEditor(OnNodePropEditorEventArgs e)
		{
			// The tree is refreshed and the focused node expanded only when the feeder editor was
			// confirmed; the database and recloser handlers refresh either way.
			if (e.Node is FeederNode && ShowFeederPropEditor((FeederNode)e.Node))
			{
				RefreshCurrentNode();
				if (tlNodes.FocusedNode != null)
					tlNodes.FocusedNode.Expanded = true;
			}
		}

		void ctrlFeederBoard1_OnShowDataViewer(OnShowDataViewerEventArgs e)
		{
			ShowDataViewer(e);
		}

		void ctrlFolderNode1_OnShowDataViewer(OnShowDataViewerEventArgs e)
		{
			ShowDataViewer(e);
		}

		void ctrlDatabaseBoard1_OnNodePropEditor(OnNodePropEditorEventArgs e)
		{
			if (e.Node is DatabaseNode)
			{
				ShowDatabasePropEditor((DatabaseNode)e.Node);
				RefreshCurrentNode();
			}
		}
		/// <summary>
		/// The detached state is saved at once, then the tree list regains focus.
		/// </summary>
		void ctrlDatabaseBoard1_OnDeatach(OnDbDeatachEventArgs e)
		{
			e.DbNode.Detached = e.Deatached;
			e.DbNode.FDb.Save();
			tlNodes.Focus();
			RefreshCurrentNode();
		}

		/// <summary>
		/// For a Connect request on an RC5 recloser over USB, the hint is hidden and the driver
		/// check runs; its result is not used here.
		/// </summary>
		void ctrlRC5Board_OnConnect(OnConnectEventArgs e)
		{

			if (e.Mode == eConnButtonMode.Connect)
			{
				// Looks up the recloser in the flat node list by vId.
				var connRecloser = Tree.Nodes.FirstOrDefault(o => o is RecloserNode && o.vId == e.Recloser_vId) as RecloserNode;
				if (connRecloser != null &&
					connRecloser.Series == DevConnClasses.RC5 &&
					e.Cfg.ConnectionType == eCMConnectionTypes.UsbRC5)
				{
					HideRC5USB();
					ShowUSBDriverNotInstalledDialogIfNeeded();
				}
			}
		}

		void ctrlRC5Board1_OnNodePropEditor(OnNodePropEditorEventArgs e)
		{
			if (e.Node is RecloserNode)
			{
				ShowRecloserPropEditor((RecloserNode)e.Node);
				RefreshCurrentNode();
			}
		}

		void ctrlCM15Board1_OnNodePropEditor(OnNodePropEditorEventArgs e)
		{
			if (e.Node is RecloserNode)
			{
				ShowRecloserPropEditor((RecloserNode)e.Node);
				RefreshCurrentNode();
			}
		}

		void ctrlFileNode1_OnNodePropEditor(OnNodePropEditorEventArgs e)
		{
			
		}

		void ctrlFileNode1_OnShowDataViewer(OnShowFileViewerEventArgs e)
		{
			e.Node.OpenDocument();
		}
		/// <summary>
		/// A .xml file must be in the legacy format or the import stops; other extensions go
		/// straight to the wizard.
		/// </summary>
		void bbiImport_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!FeederDatabase.CanImportInto(CurrentNode))
				return;
			openFileDialog1.FileName = "";
			openFileDialog1.Filter = T.ImportFileFilter.Get(Lang);
			if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				var fName = openFileDialog1.FileName;
				bool isLegacyXml = false;
				if (fName.EndsWithI(".xml"))
				{
					if (!LegacyXmlImporter.IsLegacyXmlFile(fName))
					{
						XtraMessageBox.Show(T.UnknownFileFormat.Get(Lang), T.S78.Get(Lang), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else
						isLegacyXml = true;
				}

				Cursor = Cursors.WaitCursor;
				var importWizard = new frmImportWizard(fName, isLegacyXml, Tree, Meta, Lang, CurrentNode);
				importWizard.Shown += frm_Shown;
				if (importWizard.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					var resultNode = importWizard.ResultRootNode;
					// A database result goes through AddDatabase. Any other node is added with all
					// its descendants to the flat node list, then the list is rebound and the node
					// focused.
					if (resultNode is DatabaseNode)
					{
						AddDatabase((FeederDatabase)resultNode.FDb);
					}
					else if (resultNode != null)
					{
						Tree.Nodes.Add(resultNode);
						Tree.Nodes.AddRange(resultNode.GetChilds(true));
						tlNodes.RefreshDataSource();
						SetFocusedNode(resultNode, true);
					}
				}

			}
		}
		void bbiExport_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Nodes that cannot be exported are ignored.
			if (!FeederDatabase.CanExport(CurrentNode))
				return;
			var frmExportWizard = new frmExportWizard(CurrentNode, Lang);
			frmExportWizard.ShowDialog();

		}
		void bbiTCCLibraryEditor_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Only one library window is kept; an open one is brought to the front instead.
			if (UiHelper.FindAndBringToFront<frmTCCLibrary>())
				return;

			Cursor = Cursors.WaitCursor;
			var frm = frmTCCLibrary.CreateEditor(Meta, Lang, eTCCTypes.Locigal, null);
			frm.Show();
			Cursor = Cursors.Default;
		}
	}
}

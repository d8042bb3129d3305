/*
 * Shows a live status view of one recloser, filtered by a preset chosen from a library of system
 * and user presets. The constructor loads the last-read settings into CM infos, loads the preset
 * tree and restores window placement, pin state and preset from saved UI settings. It then
 * initialises ctrlSysStatePreset and hooks data receipt. Assigning bciPreset.EditValue drives the
 * node filter. A one-second timer started on Shown refreshes band captions, and closing stops it,
 * saves settings and detaches the handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using MellaVan.Data;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.AllDevices.SysState;
using OBDETO.UI.UIS;
using OBDETO.Localization;

namespace OBDETO.UI.SysState
{
	public partial class frmStatusMonitor : LocalizedForm
	{
		#region Конструкторы

			/// <summary>
			/// Calls the pin handler once so TopMost matches the unchecked pin item. The caption
			/// timer stays disabled until frm_Shown starts it.
			/// </summary>
			private frmStatusMonitor()
			{
			    InitializeComponent();

				bciPinWindow_CheckedChanged(null, null);
				 
			    // Runs before the public constructor assigns Recloser, so LocalizeControls takes
			    // its null branch here and the title holds only the monitor caption.
			    LocalizeControls(Lang);

				RefreshBandCaptionTimer = new System.Windows.Forms.Timer();
				RefreshBandCaptionTimer.Enabled = false;
				RefreshBandCaptionTimer.Interval = 1000;
				RefreshBandCaptionTimer.Tick += new EventHandler(RefreshBandCaptionsTimer_Tick);
			}

			/// <summary>
			/// The fields are set before the preset lookup and Init. EditValue is assigned last, so
			/// its change handler filters an already initialised control.
			/// </summary>
			public frmStatusMonitor( RecloserNode recloser, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType ) : this()
			{
				Recloser = recloser;
				Meta = meta;
				DevMode = devMode;
				BuildType = buildType;
				Culture = Helper.ToCulture(lang);


				//	Загружаем последнее состояние системы рекоузеров и формируем структуру данных для ctrlSysStatePreset.
				ICMSettings signalsSets = RecloserHelper.LoadLastSysState(recloser) as ICMSettings;
				CMFuncConf funcsSets = recloser.LoadCMFuncConf(eCMSettingsKinds.LastRead);

				List<vCMInfo> cms = new List<vCMInfo>();
				RecloserHelper.AddInfo(cms, recloser, signalsSets, funcsSets);


				//	Загружаем библиотеку пресетов
				var args = new LoadSysStatePresetsTreeArgs(PathService.SystemSSPresetsLibraryPath, PathService.UserSSPresetsLibraryPath, new MellaVan.Data.DAL.Translation(T.SysStatePreset_Samples_Root), meta, lang );
				args.Load(null);

				// Tree may be null; every later use of it in this constructor is guarded.
				Tree = args.Result;


				//	Пробуем загрузить пресет из последних UI настроек (UIS).
				SysStatePreset preset = null;
				CMUISettings ui = UiHelper.GetUI( Recloser );
				if ( ui != null && ui.StatusMonitor != null )
				{
					UisStatusMonitor state = ui.StatusMonitor;

					if ( state.Wnd != null )
						state.Wnd.Apply( this );

					if ( Tree != null && state.SelectedPresetId != null )
					{
						// A saved preset is kept only if it is non-empty and has either no series
						// or the recloser's series; otherwise the fallback below picks one.
						preset = Tree.Nodes.FirstOrDefault( o => o.Id == state.SelectedPresetId && !o.IsEmpty ) as SysStatePreset;
						if ( preset != null && preset.DevSeries.HasValue && preset.DevSeries != Recloser.Series )
							preset = null;
					}


					bciPinWindow.Checked = state.AlwaysOnTop;
				}


				if ( Tree != null )
				{
					if (preset == null)
						preset = Tree.Nodes.FirstOrDefault(o => o is SysStatePreset && !o.IsEmpty && ((SysStatePreset)o).DevSeries == Recloser.Series) as SysStatePreset;

                    LoadPresets(Recloser.Series, lang);
				}


				//	Инизиализируем основной контрол - ctrlSysStatePreset.
				var siDummy = new SysStateViewInitArgs(preset, true, cms, meta, lang, devMode, buildType);
				this.ctrlSysStatePreset.Init( siDummy );
				// Handlers are attached only when the view auto-updates, and only for CMs whose
				// data kind is LastRead, the same kind the tick and receive handlers filter on.
				if (siDummy.AutoUpdate)
					foreach(vCMInfo cmInfo in siDummy.CMs)
						if (cmInfo.Data != null && cmInfo.Data.Kind == eCMSettingsKinds.LastRead)
							cmInfo.Recloser.DataReceive += Recloser_DataReceive;

				bciPreset.EditValue = preset; //  Вызываем событие, переключающее пресет.
			}

		#endregion





		private SysStatePreset SelectedPreset
		{
			get { return bciPreset.EditValue as SysStatePreset; }
		}

		public string Recloser_vId { get { return Recloser != null ? Recloser.vId : null; } }

		/// <summary>
		/// Maps a node to an imageList1 index. Folders get 0, read-only folders 4 and the user's
		/// own folder 8. Samples get 2 when empty or 3 otherwise, plus 4 when read-only, so a
		/// read-only non-empty sample gives 3 + 4 = 7. Roots and other nodes get -1.
		/// </summary>
		private int GetImageIndex(SamplesTreeNode node)
		{
			if (node is SamplesRoot)
				return -1;

			if (node is SamplesFolder)
			{
				if (Tree != null && Tree.IsMySamplesFolder(node))
					return 8;

				return node.ReadOnly ? 4 : 0;
			}


			if (Tree.IsSample(node))
			{
				int result = (node.IsEmpty ? 2 : 3);
				if (node.ReadOnly)
					result += 4;

				return result;
			}

			return -1;
		}

		/// <summary>
		/// Refills repoICBPreset with the tree's presets of this series only, refreshing each
		/// display name for lang first. Item values are the preset objects themselves, which is why
		/// SelectedPreset can cast EditValue.
		/// </summary>
		private void LoadPresets(eDevSeries series, eLangs lang)
		{
			var cmb = repoICBPreset;


			cmb.Items.Clear();
			cmb.Items.BeginUpdate();

			foreach (SysStatePreset preset in Tree.GetAll<SysStatePreset>())
				if (preset.DevSeries == series)
				{
					preset.ActualizeNodeName( lang );
					cmb.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(preset.NodeName, preset, GetImageIndex(preset)));
				}


			cmb.Items.EndUpdate();
		}






		/// <summary>
		/// Acts only after the control's data is created, and only on LastRead CMs.
		/// </summary>
		private void RefreshBandCaptionsTimer_Tick( object sender, EventArgs e )
		{
			if ( this.ctrlSysStatePreset.DT != null && this.ctrlSysStatePreset.DT.DataCreated && this.ctrlSysStatePreset.DT.CMs != null )
				foreach ( vCMInfo cmInfo in this.ctrlSysStatePreset.DT.CMs )
					if ( cmInfo.Data != null && (cmInfo.Data.Kind == eCMSettingsKinds.LastRead) )
						this.ctrlSysStatePreset.RefreshRecloserBandCaption( cmInfo );
		}


		/// <summary>
		/// Only STATUS1 messages of the LastRead kind refresh a CM.
		/// </summary>
		private void Recloser_DataReceive( CMDataReceiveEventArgs e )
		{
			if ( e.Wko == eWellknownObjects.WKO_STATUS1 && e.Kind == eCMSettingsKinds.LastRead )
				this.ctrlSysStatePreset.RefreshCM( e.Sender, e.Kind );
		}



		/// <summary>
		/// A null preset clears the filter and disables Customize.
		/// </summary>
		private void bciPreset_EditValueChanged( object sender, EventArgs e )
		{
			this.ctrlSysStatePreset.UpdateNodeFilter( SelectedPreset == null ? null : SelectedPreset.NodePaths);
			this.bbiCustomize.Enabled = SelectedPreset != null;
		}

		private void bciPinWindow_CheckedChanged( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
		{
			TopMost = bciPinWindow.Checked;
		}

		/// <summary>
		/// Callback for dlgRename: with no tree every name passes; otherwise any error text from
		/// the tree rejects the name and is returned.
		/// </summary>
		private bool ValidateName(string newName, string nodeId, string parentId, eDevSeries? series, out string errMsg)
		{
			errMsg = null;
			if (Tree != null)
				errMsg = Tree.ValidateName(newName, nodeId, parentId, series);

			return errMsg == null;
		}

		/// <summary>
		/// Pinning is lifted while modal dialogs are open and restored at the end, also after a
		/// cancel. A read-only preset is copied, edited, named, saved to the user library and
		/// selected as a new combo item. An editable preset is changed in place, saved, and its
		/// filter reapplied. Save errors are shown, not thrown.
		/// </summary>
		private void bbiCustomize_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
		{
			if (SelectedPreset == null)
				return;


			bool isAlwaysOnTopMode = bciPinWindow.Checked;

			if (isAlwaysOnTopMode)
				bciPinWindow.Checked = false;



			if (SelectedPreset.ReadOnly)
			{
				// The preset sits on the tree's clipboard only for the PasteNode call that yields
				// the copy.
				Tree.ClipboardNode = SelectedPreset;
				SysStatePreset sample = Tree.PasteNode(SelectedPreset) as SysStatePreset;
				Tree.ClipboardNode = null;


				Cursor = Cursors.WaitCursor;

				var frmSysStateNodes = new frmSysStateNodesSelector(sample.DevSeries ?? eDevSeries.RC5, sample.RCType, null, sample.NodePaths, Meta, Lang, DevMode, BuildType);
				// The wait cursor covers only the selector's construction, not the dialog.
				Cursor = Cursors.Default;

				if (frmSysStateNodes.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					sample.NodePaths = frmSysStateNodes.GetResult();

					var frmRename = new dlgRename(sample.NodeName, Lang, ValidateName, sample.Id, sample.ParentId, sample.DevSeries);
					if (frmRename.ShowDialog() == DialogResult.OK)
					{
						try
						{
							// The name is set and NodeName refreshed before the copy joins the
							// tree and the combo, so both show the new name.
							sample.Name.SetText( frmRename.GetResult(), Lang );
							sample.ActualizeNodeName( Lang );

							Tree.AddNode(sample);
							Tree.Save(PathService.UserSSPresetsLibraryPath, true);

							repoICBPreset.Items.BeginUpdate();

							repoICBPreset.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(sample.NodeName, sample, GetImageIndex(sample)));

							repoICBPreset.Items.EndUpdate();


							bciPreset.EditValue = sample;
						}
						catch( Exception ex )
						{
							frmError.ShowError( T.Library_save_error.Get( Lang ), ex );
						}
					}
				}
			}
			else
			{
				SysStatePreset preset = SelectedPreset;
				Cursor = Cursors.WaitCursor;


				// An editable preset without a series defaults to RC5, as copies do.
				var frmSysStateNodes = new frmSysStateNodesSelector( preset.DevSeries ?? eDevSeries.RC5, preset.RCType, null, preset.NodePaths, Meta, Lang, DevMode, BuildType );
				Cursor = Cursors.Default;

				if ( frmSysStateNodes.ShowDialog() == System.Windows.Forms.DialogResult.OK )
				{
					try
					{
						SelectedPreset.NodePaths = frmSysStateNodes.GetResult();

						Tree.Save( PathService.UserSSPresetsLibraryPath, true );

						// Called directly because EditValue is unchanged while the node paths
						// changed.
						bciPreset_EditValueChanged( null, null );
					}
					catch( Exception ex )
					{
						frmError.ShowError( T.Library_save_error.Get( Lang ), ex );
					}
				}
			}

			bciPinWindow.Checked = isAlwaysOnTopMode;
		}


		private void barManager1_HighlightedLinkChanged(object sender, DevExpress.XtraBars.HighlightedLinkChangedEventArgs e)
		{
			UiHelper.BarManager_HighlightedLinkChanged_Hack(barManager1, e);
		}



		private void frm_Shown(object sender, EventArgs e)
		{
			this.ctrlSysStatePreset.OnShown(sender, e);

			RefreshBandCaptionTimer.Start();
		}
		/// <summary>
		/// Stops the timer, saves settings, then detaches DataReceive from every CM the control was
		/// initialised with.
		/// </summary>
		private void frm_FormClosing(object sender, FormClosingEventArgs e)
		{
			RefreshBandCaptionTimer.Stop();

			SaveSettings();


			foreach ( vCMInfo cmInfo in this.ctrlSysStatePreset.InitArgs.CMs )
				cmInfo.Recloser.DataReceive -= Recloser_DataReceive;
		}


		/// <summary>
		/// Replaces the saved status monitor settings with the current window state, pin flag and
		/// selected preset id (left unset when none), which the constructor reads back.
		/// </summary>
		private void SaveSettings()
		{
			var uis = new UisStatusMonitor();
			uis.Wnd = UisForm.Create( this );
			uis.AlwaysOnTop = bciPinWindow.Checked;
			if ( SelectedPreset != null )
				uis.SelectedPresetId = SelectedPreset.Id;


			UiHelper.GetUI( Recloser ).StatusMonitor = uis;
			UiHelper.SaveUI( Recloser );
		}



		protected override void LocalizeControls( eLangs lang )
		{
			base.LocalizeControls( lang );

			// The title carries the recloser name only once Recloser is set.
			this.Text = Recloser != null ? Recloser.Name + " - " + T.Status_monitor.Get( lang ) : T.Status_monitor.Get( lang );

			bciPreset.Caption = T.Selected_preset.Get( lang );
			bbiCustomize.Caption = T.Customize_view.Get(lang);
			bbiCustomize.Hint = T.Customize_view_hint.Get(lang);
			bciPinWindow.Caption = T.Pin_window.Get(lang);
			bciPinWindow.Hint = T.Pin_window_hint.Get(lang);


			this.ctrlSysStatePreset.SetLang( lang );


			helpProvider1.HelpNamespace = PathService.GetObdetoHelpPath(lang, true);
		}
	}
}

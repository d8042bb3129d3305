/*
 * Backs a settings dialog that edits copies of the settings it receives. The constructor clones
 * the incoming settings, and the dialog then works on that clone's connection, column-visibility,
 * language and chart values. CmdApply's CanExecute is true only while some edited value differs
 * from the clone. Apply sets _bDataWasApllied and closes with true, and Cancel closes with false.
 * When the caller is already connected, the connection controls are drawn half transparent and
 * made unclickable.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Linq;
using System.Windows.Data;
using System.Collections.ObjectModel;
using System.ComponentModel;
using MVVMToolkit.WPF;
using MvvmFoundation.Wpf;
using Localization;

namespace VALVIZO
{
    public class AppStngsWndVM : ViewModelDlg
    {
		/// <summary>
		/// Working copy of the connection settings that the dialog edits; CmdApply_CanExecute
		/// compares it with _OldStngs.Connection.
		/// </summary>
		AppStngs.ConnectionStngs _Connection;
		/// <summary>
		/// Соответствует AppStngs.ConnectionStngs.ConnectionType.
		/// </summary>
		int _ConnectionTypeSelectedId;
		AppStngs.ColumnsVisT _ColumnsChecked;
		ILanguage _CurLanguage;//текущий язык приложения
		CollectionView _LanguagesCV;
		ObservableCollection<ILanguage> _Languages;
		/// <summary>
		/// Baseline for change detection; every comparison in CmdApply_CanExecute runs against this
		/// clone, not against the object the caller passed in.
		/// </summary>
		AppStngs _OldStngs;//переданные в диалог настрйоки

		bool _ConnectionElemsEnabled;
		/// <summary>
		/// Set to true only in CmdApply_Executed, so after the dialog closes the caller can tell
		/// Apply from Cancel.
		/// </summary>
		public bool _bDataWasApllied = false;
		double _ConnOpacity;//прозрачность элементов настроики соединения
		bool _ConnIsHitTestVisible;//возможность нажимать (испольозовать) элементы настроики соединения

		DelegateCommand _CmdConnectionTypeChanged;
		DelegateCommand _CmdApply;
		DelegateCommand _CmdCancel;
		DelegateCommand _CmdSetCertificate;//задание сертификата


		public AppStngsWndVM( AppStngs a_Stngs, bool a_bIsInConnection ) {
			this._OldStngs = a_Stngs.Clone();
			// Being in a connection locks the connection controls: a_bIsInConnection true yields
			// opacity 0.5 and no hit testing.
			SetConnChangingAccessibility( !a_bIsInConnection );
			_ColumnsChecked = this._OldStngs.ColumnsVis.Clone();

			InitConnectionSection( this._OldStngs ); 
			InitLanguages();
		    ShowChart = this._OldStngs.ShowChart;
            this._bDataWasApllied = false;
        } //AppStngsWndVM


		private void InitConnectionSection(AppStngs stngs )
		{
			this._Connection = stngs.Connection.Clone();//дубликат для модификации в диалоге
			// Only the TDI type enables the detailed connection elements; any other type disables
			// them.
			if( this._Connection.Type == AppStngs.ConnectionStngs.ConnectionType.TDI )
			{//настроики соединения активны
				ConnectionElemsEnabled = true;
			}
			else
			{
				ConnectionElemsEnabled = false;
			}
			// Going through the property raises change notification, so a bound selector shows the
			// stored type on open.
			ConnectionTypeSelectedId = (int)this._Connection.Type;//reload for ConnectionPane
		}

		private void InitLanguages()
		{
			this._Languages = new ObservableCollection<ILanguage>();
			this._Languages.Add(new RussianLanguage());
			this._Languages.Add(new EnglishLanguage());
			this._Languages.Add(new PolishLanguage());
			this._Languages.Add(new SpanishLanguage());
			this._Languages.Add(new PortugueseLanguage());
			// Bindings use this default view; the backing list stays private.
			this._LanguagesCV = CollectionViewSource.GetDefaultView( this._Languages ) as CollectionView;
			// Matching by Id lets a stored language object that is a different instance still
			// select its entry in this list.
			ILanguage selLanguage = ( from lang in this._Languages
									  where lang.Id == _OldStngs._CurLanguage.Id
									  select lang).FirstOrDefault();
			// With no matching Id, CurLanguage is left unassigned.
			if( selLanguage == null )
			{
				return;
			}
			this.CurLanguage = selLanguage;
		}

		#region Connection properties
		public AppStngs.ConnectionStngs Connection {
			get { return _Connection; }
		}

		public int ConnectionTypeSelectedId
		{
			get
			{//для ConnectionPane
				return _ConnectionTypeSelectedId;
			}
			set
			{
				_ConnectionTypeSelectedId = value;
				RaisePropertyChanged( "ConnectionTypeSelectedId" );
			}
		}//ConnectionTypeSelectedId

		public bool ConnectionElemsEnabled
		{
			get
			{//доступность настроек соединения 
				return _ConnectionElemsEnabled;
			}
			set
			{
				_ConnectionElemsEnabled = value;
				RaisePropertyChanged( "ConnectionElemsEnabled" );
			}
		}
		#endregion //Connection properties

		#region Visualization properties
		public AppStngs.ColumnsVisT ColumnsChecked
		{
			get
			{
				return _ColumnsChecked;
			}
		}
		#endregion //Visialization properties

		#region Languages properties
		public ILanguage CurLanguage
		{
			get
			{//текущий язык
				return _CurLanguage;
			}
			set
			{
				this._CurLanguage = value;
				RaisePropertyChanged( "CurLanguage" );
			}
		}

		public ICollectionView LanguagesCV
		{
			get
			{//список языков
				return _LanguagesCV;
			}
		}
		#endregion //Languages properties

		#region Chart properties
		/// <summary>
		/// Plain auto-property with no change notification, unlike the other bound properties here.
		/// </summary>
		public bool ShowChart { get; set; }
		#endregion

		#region Connection Opacity properties
		public double ConnOpacity
		{
			get
			{
				return _ConnOpacity;
			}
			set
			{
				this._ConnOpacity = value;
				RaisePropertyChanged( "ConnOpacity" );
			}
		}//ConnOpacity

		public bool ConnIsHitTestVisible
		{
			get
			{
				return _ConnIsHitTestVisible;
			}
			set
			{
				_ConnIsHitTestVisible = value;
				RaisePropertyChanged( "ConnIsHitTestVisible" );
			}
		}
		#endregion //Connection Opacity properties

		#region Commands
		public ICommand CmdConnectionTypeChanged
		{
			get
			{
				// Each command is created on first read and cached, so every binding gets the same
				// instance.
				return this._CmdConnectionTypeChanged ?? ( this._CmdConnectionTypeChanged = new DelegateCommand( CmdConnectionTypeChanged_Executed ) );
			}
		}

		public ICommand CmdApply
		{
			get
			{
				return this._CmdApply ?? ( this._CmdApply = new DelegateCommand( CmdApply_Executed, CmdApply_CanExecute ) );
			}
		}

		public ICommand CmdCancel
		{
			get
			{
				return this._CmdCancel ?? ( this._CmdCancel = new DelegateCommand( CmdCancel_Executed ) );
			}
		}

		public ICommand CmdSetCertificate
		{
			get
			{
				return this._CmdSetCertificate ?? ( this._CmdSetCertificate = new DelegateCommand( CmdSetCertificate_Executed ) );
			}
		}
		#endregion

		private void SetConnChangingAccessibility( bool a_access )
		{
			if( a_access == true )
			{//Если в ТЦ подключены Клиент ТЦ --> запрет на изменение опций в диалоге настроек.
				this.ConnOpacity = 1.0;
				this.ConnIsHitTestVisible = true;
				return;
			}
			this.ConnOpacity = 0.5;
			this.ConnIsHitTestVisible = false;
		} //SetConnChangingAccessibility


		#region Commands region
		void CmdConnectionTypeChanged_Executed()
		{
			// The selected id is cast straight to the enum, so selector ids must equal
			// ConnectionType's numeric values.
			this._Connection.Type = (AppStngs.ConnectionStngs.ConnectionType)this._ConnectionTypeSelectedId;
			if( this._Connection.Type == AppStngs.ConnectionStngs.ConnectionType.TDI )
			{//настроки соединения активны
				ConnectionElemsEnabled = true;
			}
			else
			{//инертны
				ConnectionElemsEnabled = false;
			}
		}

		void CmdApply_Executed()
		{
            this._bDataWasApllied = true;
            DoClose( true );
		}

		bool CmdApply_CanExecute()
		{//были ли изменения
			// Any single difference enables Apply; for example, toggling ShowChart alone while
			// everything else matches gives true.
			bool bSomeChanged =	! _OldStngs.Connection.Equals( this._Connection ) ||
						! _OldStngs.ColumnsVis.Equals( this._ColumnsChecked ) ||
						this._OldStngs._CurLanguage.Id != this._CurLanguage.Id ||
                        this._OldStngs.ShowChart != ShowChart;

            return bSomeChanged;
		}

		void CmdCancel_Executed()
		{
			DoClose( false );
		}

		/// <summary>
		/// Устанавливает путь к сертификату
		/// </summary>
		void CmdSetCertificate_Executed()
		{
			string filePath = Utils.GetCertificateFilePath();
			// A null or empty path leaves the current certificate name as it was.
			if( string.IsNullOrEmpty( filePath ) )
			{
				return;
			}
			// Connection returns _Connection, so this writes into the dialog's working copy made
			// in InitConnectionSection.
			this.Connection.CertName = filePath;
		}	

		#endregion //Commands region

	} //class AppStngsWndVM
} //namespace VALVIZO

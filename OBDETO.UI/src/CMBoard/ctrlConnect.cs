/*
 * Provides the connection panel for one recloser: it turns the node's last saved connection
 * settings into editor values, checks them, and turns them back into a CMConnectionCfg that it
 * passes to the OnConnect handler. The host calls Init once per device series to fill the
 * interface list and bind the password command block, then SetRecloser for each selected node.
 * RefreshSessionData reads the node and its CMSession and drives the button mode, which locks or
 * unlocks the editors. Changes to the connection type and to the error box raise Changed, because
 * the control's fixed MinSize and MaxSize depend on them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI.COMPort;
using MellaVan.Data;
using OBDETO.UI;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using System.Net;
using System.Collections.Generic;
using System.Linq;


namespace OBDETO.UI.CMBoard
{
    public partial class ctrlConnect : LocalizedUserControl, ICmdControl, DevExpress.Utils.Controls.IXtraResizableControl
    {
        /// <summary>
        /// Native window mover, used only to centre the console window opened by the Ping button.
        /// </summary>
        [DllImport("User32.dll")]
        static extern bool MoveWindow(IntPtr hWnd, int x, int y, int nWidth, int nHeight, bool repaint);

        /// <summary>
        /// These indices follow the order of bePassword's buttons in the designer: show, hide,
        /// delete.
        /// </summary>
        private const int BTN_IDX_EYE = 0;
        private const int BTN_IDX_CLOSE_EYE = 1;
        private const int BTN_IDX_DELETE = 2;

        public const int WM_COMMAND = 0x0112;
        public const int WM_CLOSE = 0xF060;

        private const int MIN_WIDTH = 230;
        private const int MIN_HEIGHT = 260;

        /// <summary>
        /// The delegates are kept in private fields so the control can check for a subscriber and
        /// invoke it directly; OnConnect with no subscriber makes the Connect button do nothing.
        /// </summary>
        private OnCommandHandler OnCommandEvent;
        private OnConnectHandler OnConnectEvent;

        public event OnCommandHandler OnCommand
        {
            add { OnCommandEvent = (OnCommandHandler)Delegate.Combine(OnCommandEvent, value); }
            remove { OnCommandEvent = (OnCommandHandler)Delegate.Remove(OnCommandEvent, value); }
        }
        public event OnConnectHandler OnConnect
        {
            add { OnConnectEvent = (OnConnectHandler)Delegate.Combine(OnConnectEvent, value); }
            remove { OnConnectEvent = (OnConnectHandler)Delegate.Remove(OnConnectEvent, value); }
        }
        /// <summary>
        /// Must be set before RefreshSessionData runs for a non-null recloser, because a session is
        /// looked up through it.
        /// </summary>
        public CMSessionManager SessManager { get; set; }
        /// <summary>
        /// Filled by Init; null until then, which ResetData and SetLang allow for.
        /// </summary>
        private List<CmdBlockDto> Blocks;

        private Metabase Meta;
        private eDevSeries DevSeries;
        

        public ctrlConnect()
        {
            InitializeComponent();
            // Checkbox restyling happens after InitializeComponent, because the editors must exist
            // first.
            UiHelper.MakeCheckBoxWhite(ceUsePassword);
            UiHelper.MakeCheckBoxWhite(ceAutoCOMPort);
            UiHelper.MakeCheckBoxWhite(ceLoadLogs);

            LocalizeControls(Lang);
            // The error box starts hidden, and hiding it also clears any error text.
            ErrorBoxVisible = false;
            // Running the Recloser setter with null clears the device ID, password, address, port
            // and timeout editors, and hides the History button.
            Recloser = null;
        }

        /// <summary>
        /// Clears the values shown by each bound command block; does nothing before Init.
        /// </summary>
        private void ResetData()
        {
            if (Blocks != null)
            {
                foreach (CmdBlockDto block in Blocks)
                {
                    block.Reset();
                }
            }
        }

        /// <summary>
        /// Copies the changeable properties of the recloser's block with the same Id into each
        /// bound block, and passes the recloser's firmware version on. When a recloser is set,
        /// Blocks is enumerated without a null check, so Init must have run first.
        /// </summary>
        public void DataChanged()
        {
            if (Recloser != null)
            {
                Version recloserFwVer = RecloserHelper.GetFwVer(Recloser);

                foreach (CmdBlockDto block in Blocks)
                {
                    block.AssignChangebleProps(Recloser.GetCmdBlock(block.Id));
                    block.SetFwVer(recloserFwVer);
                }
            }
            else
            {
                ResetData(); // Recloser null - отображать нечего
            }
        }
        /// <summary>
        /// The order matters: the setter loads the saved settings, DataChanged refreshes the
        /// command blocks, and RefreshSessionData sets the button and indicators from the live
        /// session.
        /// </summary>
        public void SetRecloser(RecloserNode recloser)
        {
            Recloser = recloser;
            DataChanged();
            RefreshSessionData();
        }

        /// <summary>
        /// Builds the interface combo from the series' connection types. Each item stores the enum
        /// value itself, so the ConnectionType getter can cast EditValue directly.
        /// </summary>
        public void Init(Metabase meta, eDevSeries series, CmdBlockDto[] blocks)
        {
            Meta = meta;
            DevSeries = series;

            icbLocalConnType.Properties.Items.Clear();
            foreach (var connType in RecloserHelper.GetConnectionTypes(series))
            {
                // The image index selects an icon from imageList1, in the order given by its key
                // names (usb, bluetooth, rs232, ethernet, wifi).
                int image = -1;
                string text = "";
                switch (connType)
                {
                    case eCMConnectionTypes.USB: image = 0; text = "USB";
                        break;
                    case eCMConnectionTypes.Bluetooth: image = 1; text = "Bluetooth";
                        break;
                    case eCMConnectionTypes.RS232: image = 2; text = "RS-232";
                        break;
                    // The same Ethernet type is labelled TCP/IP for RC3 and Ethernet for other
                    // series.
                    case eCMConnectionTypes.Ethernet:
                        image = 3;
                        if (series == eDevSeries.RC3)
                        {
                            text = "TCP/IP";
                        }
                        else
                        {
                            text = "Ethernet";
                        }
                        break;
                    case eCMConnectionTypes.WiFi: image = 4; text = "Wi-Fi";
                        break;
                    case eCMConnectionTypes.InternetServer: image = 5; text = "Internet Server (Proxy gate)";
                        break;
                }
                DevExpress.XtraEditors.Controls.ImageComboBoxItem item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(text, connType, image);
                icbLocalConnType.Properties.Items.Add(item);
            }

            Blocks = new List<CmdBlockDto>();
            vButtonCmdBlock btnBlock;
            // Only the first block is bound, to the password loader picture and the key button;
            // further blocks are ignored, and an empty array leaves Blocks empty.
            if (blocks.Length >= 1)
            {
                btnBlock = new vButtonCmdBlock(picEditPassword, bEditPassword, blocks[0]);
                Blocks.Add(btnBlock);
            }

            // fDevMode starts null, so this first call stores false and raises Changed.
            SetDevMode(false);

            if (series == eDevSeries.RC5)
            {
                beIPAddress.Properties.Mask.EditMask = "([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}(:[0-9]{2,5}){0,1}";
            }
            else
            {
                beIPAddress.Properties.Mask.EditMask = "([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}:[0-9]{2,5}";
            }
        }

        /// <summary>
        /// Does nothing while the button is disabled. Otherwise it switches to USB, which reruns
        /// the layout handler, and clicks the button, so it connects or disconnects depending on
        /// the current button mode.
        /// </summary>
        public void ConnectUSB()
        {
            if (bConnect.Enabled)
            {
                ConnectionType = eCMConnectionTypes.USB;
                bConnect.PerformClick();
            }
        }

        /// <summary>
        /// Clicks the button in whatever mode it is in, so it can also disconnect or cancel.
        /// </summary>
        public void Reconnect()
        {
            if (bConnect.Enabled)
            {
                bConnect.PerformClick();
            }
        }

        #region Свойства

        #region Устройство

        /// <summary>
        /// Backing field; the setter below also loads every settings editor, so assigning the
        /// property reloads the whole panel.
        /// </summary>
        protected RecloserNode _Recloser;
        protected RecloserNode Recloser
        {
            get { return _Recloser; }
            set
            {
                _Recloser = value;

                teDeviceID.EditValue = value == null ? null : value.DeviceId;

                // Each newly assigned node starts with the password masked.
                ShowPassword = false;
                CMConnectionCfg Cfg = value == null ? null : value.LastConnectionCfg;
                if (value != null)
                {
                    // Сначала выбор типов соединения
                    eCMConnectionTypes[] connTypes = RecloserHelper.GetConnectionTypes(value.Series);
                    if (Cfg == null || !connTypes.Contains(Cfg.ConnectionType))
                    {
                        // A saved type that the series no longer supports, or no saved settings at
                        // all, falls back to the first supported type.
                        ConnectionType = connTypes[0];
                    }
                    else
                    {
                        ConnectionType = Cfg.ConnectionType;
                    }
                }

                // These assignments run after the connection type is set, so they replace any
                // default address or timeout that the type handler has just filled in.
                UsePassword = Cfg == null ? false : Cfg.UsePassword;
                Password = Cfg == null ? null : Cfg.Password;

                // An RC5 node with no saved settings starts with password use switched on and a
                // fixed default password filled in.
                if (value != null && Cfg == null && value.Series == eDevSeries.RC5)
                {
                    UsePassword = true; Password = "DEFAULT_LOCAL_PASSWORD";
                }

                IPAddress = Cfg == null ? null : Cfg.IPAddress;
                
                AutoCOMPort = Cfg == null ? false : Cfg.COMPortAutodetect;
                COMPortNo = Cfg == null ? null : Cfg.COMPortNo;
                ceLoadLogs.Checked = Cfg == null ? false : Cfg.LoadLogs;
                TimeoutSec = Cfg == null ? null : Cfg.TimeoutSec;
                if (Cfg == null || Helper.IsEmpty(Cfg.COMPortSettings))
                {
                    COMPortSettings = null;
                }
                else
                {
                    // Saved settings that cannot be deserialized are dropped, so the COM dialog
                    // opens with no settings.
                    try
                    {
                        COMPortSettings = Helper.DeserializeFromString<CMComPortSettings>(Cfg.COMPortSettings);
                    }
                    catch (Exception)
                    {
                        COMPortSettings = null;
                    }
                }
                // Очистка ошибок
                dxErrorProvider1.ClearErrors();
                lciHistory.ContentVisible = value != null && value.LastConnectTime.HasValue;
            }
        }

        /// <summary>
        /// Setting the type always runs the layout handler directly, even if the editor raises no
        /// event because the value did not change.
        /// </summary>
        private eCMConnectionTypes ConnectionType
        {
            get { return (eCMConnectionTypes)icbLocalConnType.EditValue; }
            set { icbLocalConnType.EditValue = value; icbLocalConnType_SelectedIndexChanged(null, null); }
        }

        /// <summary>
        /// As with ConnectionType, the handler is called directly so the password field's
        /// visibility always follows the value.
        /// </summary>
        private bool UsePassword
        {
            get { return ceUsePassword.Checked; }
            set { ceUsePassword.Checked = value; ceUsePassword_CheckedChanged(null, null); }
        }

        private bool fShowPassword = false;
        private bool ShowPassword
        {
            get { return fShowPassword; }
            set
            {
                fShowPassword = value;
                if (value)
                {
                    bePassword.Properties.Buttons[BTN_IDX_EYE].Visible = false;
                    bePassword.Properties.Buttons[BTN_IDX_CLOSE_EYE].Visible = true;
                    // A zero PasswordChar shows the text as typed; '*' masks it again.
                    bePassword.Properties.PasswordChar = '\x0';
                }
                else
                {
                    bePassword.Properties.Buttons[BTN_IDX_EYE].Visible = true;
                    bePassword.Properties.Buttons[BTN_IDX_CLOSE_EYE].Visible = false;
                    bePassword.Properties.PasswordChar = '*';
                }
            }
        }

        private string Password
        {
            get { return bePassword.Text; }
            set { bePassword.Text = value; }
        }

        private string IPAddress
        {
            get { return beIPAddress.Text; }
            set { beIPAddress.Text = value; }
        }

        private bool AutoCOMPort
        {
            get { return ceAutoCOMPort.Checked; }
            set { ceAutoCOMPort.Checked = value; }
        }
        /// <summary>
        /// The "####" numeric mask limits the text to at most four digits. An empty text gives
        /// null; ValidateMe treats both null and 0 as no port.
        /// </summary>
        private int? COMPortNo
        {
            get { return Helper.IsEmpty(beCOMPort.Text) ? (int?)null : Convert.ToInt32(beCOMPort.Text); }
            set { beCOMPort.EditValue = value; }
        }
        #endregion Устройство
        #region Прочие параметры
        /// <summary>
        /// The designer limits the spin editor to 3–200 with a default of 3; null is possible only
        /// after an explicit null assignment, and the RS-232 handler replaces null with 20.
        /// </summary>
        private int? TimeoutSec
        {
            get { return seConnTimeout.EditValue == null ? (int?)null : Convert.ToInt32(seConnTimeout.Value);}
            set { seConnTimeout.EditValue = value; }
        }
        /// <summary>
        /// Holds the settings from the COM port dialog; they are serialized into the connection
        /// settings only for RC3.
        /// </summary>
        private CMComPortSettings COMPortSettings
        {
            get;
            set;
        }

        #endregion Прочие параметры
        #region Статус подключения

        /// <summary>
        /// The setter acts only on a real change. Hiding the box also clears its text, and Changed
        /// is raised because MinHeight grows by 35 while the box is shown.
        /// </summary>
        private bool _errorBoxVisible;
        private bool ErrorBoxVisible
        {
            get { return _errorBoxVisible; }
            set
            {
                if (_errorBoxVisible != value)
                {
                    _errorBoxVisible = value;
                    if (!value)
                    {
                        memoError.Text = null;
                    }
                    lciError.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    if (Changed != null) Changed(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Opens the drop-down with the full error text; it has no effect while the box is hidden.
        /// </summary>
        public void ShowLastErrorPopup()
        {
            if (ErrorBoxVisible) memoError.ShowPopup();
        }
        #endregion Статус подключения

        #endregion свойства

        private void ceUsePassword_CheckedChanged(object sender, EventArgs e)
        {
            // Errors are cleared because a password error may no longer apply once the checkbox
            // changes.
            lciPassword.ContentVisible = UsePassword;
            dxErrorProvider1.ClearErrors();
        }

        /// <summary>
        /// Used as the preferred RC5 addresses for Ethernet/Internet Server and for Wi-Fi; while
        /// null, the built-in default addresses with port 9001 are used.
        /// </summary>
        string _ethernetIP;
        string _wifiIP;
        private void icbLocalConnType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Layout is suspended so the many visibility changes below are applied in one pass.
            layoutControl1.SuspendLayout();

            lciAutoCOMPort.ContentVisible = ConnectionType == eCMConnectionTypes.Bluetooth;
            lciCOMPort.ContentVisible = Helper.In(ConnectionType, eCMConnectionTypes.Bluetooth, eCMConnectionTypes.RS232);
            lciConnTimeout.Visibility = ConnectionType == eCMConnectionTypes.RS232 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            switch (ConnectionType)
            {
                case eCMConnectionTypes.Bluetooth:
                    beIPAddress.Enabled = false;
                    lciIPAddress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    // Bluetooth hides the COM settings button and reapplies the Auto checkbox,
                    // which may disable the port field and clear the port number.
                    beCOMPort.Properties.Buttons[0].Visible = false;
                    ceAutoCOMPort_CheckedChanged(null, null);
                    break;
                case eCMConnectionTypes.RS232:
                    beIPAddress.Enabled = false;
                    lciIPAddress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    // RS-232 has no port autodetection, so Auto is switched off and the settings
                    // dialog button is shown.
                    AutoCOMPort = false;
                    beCOMPort.Properties.Buttons[0].Visible = true;
                    if (!TimeoutSec.HasValue) TimeoutSec = 20;
                    break;
                case eCMConnectionTypes.USB:
                    beIPAddress.Enabled = false;
                    // On RC5 the USB link still uses a fixed address, which is shown but cannot be
                    // edited.
                    if (DevSeries == eDevSeries.RC5)
                    {
                        IPAddress = Helper.Fill("{0}:{1}", "192.168.101.11", 9001);
                        lciIPAddress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                    else
                    {
                        lciIPAddress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    }
                    break;
                case eCMConnectionTypes.InternetServer:
                case eCMConnectionTypes.Ethernet:
                    beIPAddress.Enabled = true;
                    lciIPAddress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    // For RC5 an address the user has already typed is kept; a default is filled
                    // in only when the field is empty.
                    if (DevSeries == eDevSeries.RC5 && Helper.IsEmpty(IPAddress))
                    {
                        IPAddress = _ethernetIP ?? Helper.Fill("{0}:{1}", "192.168.102.11", 9001);
                    }
                    break;
                case eCMConnectionTypes.WiFi:
                    // On RC5 switching to Wi-Fi always replaces the address. Other series handle
                    // Wi-Fi exactly like Ethernet.
                    if (DevSeries == eDevSeries.RC5)
                    {
                        beIPAddress.Enabled = true;
                        lciIPAddress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        IPAddress = _wifiIP ?? Helper.Fill("{0}:{1}", "192.168.100.11", 9001);
                    }
                    else goto case eCMConnectionTypes.Ethernet;
                    break;
                default:
                    beIPAddress.Enabled = false;
                    lciIPAddress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;
            }
            dxErrorProvider1.ClearErrors();
            layoutControl1.ResumeLayout();

            // Raised so the host can re-read the control's size after items have been shown or
            // hidden.
            if (Changed != null) Changed(this, EventArgs.Empty);

        }

        /// <summary>
        /// Enables or locks all settings editors together. The COM port field stays disabled while
        /// Auto is checked, whatever the argument is.
        /// </summary>
        private void ToggleSettingsControls(bool enabled)
        {
            ceUsePassword.Enabled = enabled;
            bePassword.Enabled = enabled;
            // Button 2 is the Delete button, so a locked password cannot be cleared.
            bePassword.Properties.Buttons[2].Visible = enabled;
            beIPAddress.Enabled = enabled;
            icbLocalConnType.Enabled = enabled;
            ceAutoCOMPort.Enabled = enabled;
            beCOMPort.Enabled = AutoCOMPort ? false: enabled;
            seConnTimeout.Enabled = enabled;
            ceLoadLogs.Enabled = enabled;
        }
                    
        private eConnButtonMode _сonnButtonMode;
        /// <summary>
        /// Each mode sets the button caption and font weight and whether the settings can be
        /// edited. Only Connect unlocks them; InProgress disables the button and keeps its previous
        /// caption.
        /// </summary>
        private eConnButtonMode ConnButtonMode
        {
            get { return _сonnButtonMode; }
            set
            {
                _сonnButtonMode = value;
                if (value == eConnButtonMode.Connect)
                {
                    bConnect.Text = T.Connect.Get(Lang);
                    bConnect.Appearance.Font = new Font(bConnect.Appearance.Font, FontStyle.Bold);
                    bConnect.Enabled = true;
                    ToggleSettingsControls(true);
                }
                else if (value == eConnButtonMode.CancelConnect)
                {
                    bConnect.Appearance.Font = new Font(bConnect.Appearance.Font, FontStyle.Regular);
                    bConnect.Text = T.Cancel.Get(Lang);
                    bConnect.Enabled = true;
                    ToggleSettingsControls(false);
                }
                else if (value == eConnButtonMode.Disconnect)
                {
                    bConnect.Appearance.Font = new Font(bConnect.Appearance.Font, FontStyle.Bold);
                    bConnect.Text = T.Disconnect.Get(Lang);
                    bConnect.Enabled = true;
                    ToggleSettingsControls(false);
                }
                else if (value == eConnButtonMode.InProgress)
                {
                    bConnect.Appearance.Font = new Font(bConnect.Appearance.Font, FontStyle.Regular);
                    bConnect.Enabled = false;
                    ToggleSettingsControls(false);
                }
            }
        }

        #region Подключение
        /// <summary>
        /// Errors add up in dxErrorProvider, so all bad fields are marked at once. A port number of
        /// 0 counts as missing. RC5's Wi-Fi and USB addresses are not checked here; every CM15 link goes to an address.
        /// </summary>
        private bool ValidateMe()
        {
            // Receives the parsed address; only the parse result is checked.
            IPAddress ip = null;
            // For Bluetooth, a missing port is an error only when autodetection is off; for RS-232
            // a port is always required.
            if (ConnectionType == eCMConnectionTypes.Bluetooth && (!COMPortNo.HasValue || COMPortNo.Value == 0) && !AutoCOMPort)
            {
                dxErrorProvider1.SetError(beCOMPort, T.S5.Get(Lang));
            }
            if (ConnectionType == eCMConnectionTypes.RS232 && (!COMPortNo.HasValue || COMPortNo.Value == 0))
            {
                dxErrorProvider1.SetError(beCOMPort, T.S6.Get(Lang));
            }
            if (UsePassword && Helper.IsEmpty(Password))
            {
                dxErrorProvider1.SetError(bePassword, T.S7.Get(Lang));
            }
            if (ConnectionType == eCMConnectionTypes.Ethernet || DevSeries == eDevSeries.CM15)
            {
                if (Helper.IsEmpty(IPAddress))
                {
                    dxErrorProvider1.SetError(beIPAddress, T.S8.Get(Lang));
                }
                else
                {
                    string targetAddress = IPAddress.Trim();
                    string[] parts = targetAddress.Split(':');
                    string address = parts.First();
                    // Проверяем IP и формат
                    if (!System.Net.IPAddress.TryParse(address, out ip) || parts.Length > 2)
                    {
                        dxErrorProvider1.SetError(beIPAddress, T.S9.Get(Lang));
                    }
                }
            }
            // The result depends only on the provider's error state, so any error set earlier and
            // not yet cleared also blocks the connection.
            return !dxErrorProvider1.HasErrors;
        }

        /// <summary>
        /// In Cancel and Disconnect modes validation is skipped, and the handler receives a null
        /// configuration together with the current mode.
        /// </summary>
        private void bConnect_Click(object sender, EventArgs e)
        {
            if (Recloser == null || OnConnectEvent == null) return;
            if (ConnButtonMode == eConnButtonMode.Connect)
            {
                if (!ValidateMe()) return;
            } 
            // The node's session data is reset before every request, whatever the mode, and the
            // error box is hidden.
            Recloser.ResetSession();
            
            ErrorBoxVisible = false;

            CMConnectionCfg Cfg = null;
            if (ConnButtonMode == eConnButtonMode.Connect)
            {
                Cfg = new CMConnectionCfg()
                {
                    ConnectionType = ConnectionType,
                    IPAddress = IPAddress,
                    UsePassword = UsePassword,
                    Password = Password,
                    TimeoutSec = TimeoutSec,
                    COMPortAutodetect = AutoCOMPort,
                    COMPortNo = COMPortNo,
                    LoadLogs = ceLoadLogs.Checked
                };
               // Only RC3 carries serialized COM settings; when none were chosen,
               // CMComPortSettings.CreateDefault supplies them.
               if (DevSeries == eDevSeries.RC3) Cfg.COMPortSettings = Helper.SerializeToString(COMPortSettings ?? CMComPortSettings.CreateDefault());
                // Если порт не указан - добавить порт по умолчанию
                if (DevSeries == eDevSeries.RC5 && !Helper.IsEmpty(Cfg.IPAddress) && !Cfg.IPAddress.Contains(':'))
                {
                    Cfg.IPAddress = Helper.Fill("{0}:{1}", Cfg.IPAddress.Trim(), 9001);
                }
            }
            // The handler receives the mode as it was at the moment of the click;
            // RefreshSessionData then updates the button from the node's session.
            OnConnectEvent(new OnConnectEventArgs(ConnButtonMode, Recloser.vId, Cfg));
            RefreshSessionData();
        }

        #endregion Подключение

        private void bePassword_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == BTN_IDX_EYE)
            {
                ShowPassword = true;
            }
            else if (e.Button.Index == BTN_IDX_CLOSE_EYE)
            {
                ShowPassword = false;
            }
            else if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                // Delete is recognised by the button kind, not by BTN_IDX_DELETE.
                Password = null;
            }
        }

        private void ceAutoCOMPort_CheckedChanged(object sender, EventArgs e)
        {
            // With autodetection on, the manual port number is cleared and the field is locked.
            beCOMPort.Enabled = !AutoCOMPort;
            if (AutoCOMPort == true)
                COMPortNo = null;
            dxErrorProvider1.ClearErrors();
        }

        private void beCOMPort_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (Recloser == null) return;

            // The wait cursor covers only the construction of the dialog, not the time it is
            // shown.
            Cursor = Cursors.WaitCursor;

            // Dev mode defaults to false if SetDevMode was never called, and the build type
            // defaults to the enum's default value.
            frmCOMPortCfg frm = new frmCOMPortCfg(Recloser, COMPortSettings, Meta, Lang, fDevMode ?? false, fBuildType.GetValueOrDefault());

            Cursor = Cursors.Default;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The dialog's result is cloned, so later edits in a new dialog do not change the
                // stored settings; a cancelled dialog keeps the previous settings.
                COMPortSettings = frm.Result.Clone();
            }
        }

        private void Control_EditValueChanged(object sender, EventArgs e)
        {
            // Any edit clears the marks on all fields, not only on the field that was edited.
            dxErrorProvider1.ClearErrors();
        }

        private void beIPAddress_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs arg)
        {
            if (arg.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                IPAddress = null;
                return;
            }
            // Ping
            if (arg.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)
            {

                if (Helper.IsEmpty(IPAddress) == false)
                {
                    // The port is ignored, and only text that parses as an IP address reaches the
                    // command line; anything else returns silently.
                    string host = IPAddress.Split(':')[0].Trim();
                    System.Net.IPAddress pingAddress;
                    if (!System.Net.IPAddress.TryParse(host, out pingAddress)) return;
                    // "/K" keeps the console open after ping finishes, and "-a" also asks ping to
                    // resolve the host name.
                    string cmd = Helper.Fill("/K ping -a {0}", pingAddress.ToString());

                    Screen[] scr = Screen.AllScreens;

                    Process p = new Process();
                    p.StartInfo.FileName = "cmd.exe";
                    p.StartInfo.Arguments = cmd;
                    p.StartInfo.RedirectStandardOutput = false;
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.CreateNoWindow = false;
                    p.Start();

                    // The short sleep gives the new console time to create its window before the
                    // handle is read.
                    Thread.Sleep(300);
                    int w = 700;
                    int h = 300;
                    // Centres a 700×300 window on the first screen. Example: a 1920×1080 screen at
                    // (0,0) gives x = 960 − 350 = 610 and y = 540 − 150 = 390.
                    MoveWindow(
                                p.MainWindowHandle,
                                scr[0].Bounds.Left + scr[0].Bounds.Width / 2 - w / 2,
                                scr[0].Bounds.Top + scr[0].Bounds.Height / 2 - h / 2,
                                w,
                                h,
                                true
                                );
                }

            }
        }

        private void bEditPassword_Click(object sender, EventArgs e)
        {
            // The button's Tag is expected to hold the bound command block; without one the click
            // does nothing.
            CmdBlockDto btn = bEditPassword.Tag as CmdBlockDto;
            if (btn != null)
            {
                // MaxLength.Value throws if the block has no maximum length.
                dlgSetPassword dlg = new dlgSetPassword(btn.Name, btn.Description, btn.MaxLength.Value, false);
                if (dlg.ShowDialog() == DialogResult.OK && OnCommandEvent != null)
                {
                    // The new password is sent as a command only when the dialog returns OK and a
                    // handler is subscribed.
                    OnCommandEvent(new OnCommandEventArgs(btn, eWellknownObjects.Undefined, btn, null, dlg.NewPassword));
                }
            }
        }

        private void bHistory_Click(object sender, EventArgs e)
        {
            // fDevMode and fBuildType are read with .Value, so Init (through SetDevMode) and
            // SetBuildType must have run before this click.
            UiHelper.ShowDataViewer(Recloser, eWellknownObjects.ConnectionHistory, Meta, Lang, fDevMode.Value, fBuildType.Value, SessManager);
        }

        /// <summary>
        /// Every 300 ms the "on_active" image (index 3), which RefreshSessionData sets on connect,
        /// is turned into the plain "on" image (index 2).
        /// </summary>
        private void timerGif_Tick(object sender, EventArgs e)
        {
            if (bConnect.ImageIndex == 3)
            {
                bConnect.ImageIndex =2;
            }
        }

        public void RefreshSessionData()
        {
            // The password loader and the change-password button are shown only while the node is
            // online.
            lciEditPasswordLoader.Visibility = Recloser != null && Recloser.Online ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciEditPassword.Visibility = Recloser != null && Recloser.Online ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // With no node, all controls are disabled and the method returns before SessManager is
            // used.
            if (Recloser == null)
            {
                bConnect.Enabled = false;
                lciConnMarquee.ContentVisible = false;
                ErrorBoxVisible = false;
                bHistory.Enabled = false;
                lciHistory.ContentVisible = false;
                ToggleSettingsControls(false);
                return;
            }

            bHistory.Enabled = lciHistory.ContentVisible = Recloser.LastConnectTime != null;

            // The text is set before the box's visibility, because hiding the box clears its text.
            memoError.Text = Recloser.ConnectionError != null ? Recloser.ConnectionError.Message : null;
            ErrorBoxVisible = Recloser.ConnectionError != null;
            teDeviceID.EditValue = Recloser.DeviceId;

            // Image index 0 means no session or disconnected, 3 means connected, and 1 covers
            // every transitional state.
            CMSession Session = SessManager.GetSession(Recloser.vId, true);
            if (Session == null || Session.State == eSessionState.Disconnected)
            {
                bConnect.ImageIndex = 0;
            }
            else if (Session.State == eSessionState.Connected)
            {
                bConnect.ImageIndex = 3;
            }
            else
            {
                bConnect.ImageIndex = 1;
            }

            if (Session != null)
            {
                // The marquee runs only during transitions; DisconnectPending shows both the
                // marquee and the Cancel button.
                lciConnMarquee.ContentVisible = Helper.In(Session.State, eSessionState.Connecting, eSessionState.DisconnectPending, eSessionState.Disconnecting, eSessionState.Created);
                if (Session.State == eSessionState.Disconnected)
                {
                    ConnButtonMode = eConnButtonMode.Connect;
                }
                else if (Session.State == eSessionState.Connected)
                {
                    ConnButtonMode = eConnButtonMode.Disconnect;
                }
                else if (Session.State == eSessionState.DisconnectPending)
                {
                    // While a session is pending disconnection the button still offers Cancel.
                    ConnButtonMode = eConnButtonMode.CancelConnect;
                }
                else
                {
                    // Any other state, for example Connecting, disables the button until the
                    // session settles.
                    ConnButtonMode = eConnButtonMode.InProgress;
                }
            }
            else
            {
                // Without a session the panel returns to Connect mode.
                lciConnMarquee.ContentVisible = false;
                ConnButtonMode = eConnButtonMode.Connect;
            }
        }

        public override void SetLang(eLangs lang)
        {
            base.SetLang(lang);
            // Before Init there are no blocks, and the error text refresh below is skipped as
            // well.
            if (Blocks == null) return;
            foreach (var block in Blocks)
            {
                block.Lang = lang;
            }

            // The error message is copied into the memo again after the base class has
            // re-localized the controls.
            if (Recloser != null && Recloser.ConnectionError != null)
            {
                memoError.Text = Recloser.ConnectionError.Message;
            }
        }

        /// <summary>
        /// Raised when MinHeight may have changed or the interface layout changed, so the host can
        /// resize.
        /// </summary>
        public event EventHandler Changed;
        #region IXtraResizableControl Members

        public bool IsCaptionVisible
        {
            get { return true; }
        }

        int MinHeight
        {
            get
            {
                // Example: 260 with the error box hidden, 295 with it shown; the width stays at
                // 230.
                int h = MIN_HEIGHT;
                int dh = 35; 
                if (ErrorBoxVisible) h += dh;
                return h;
            }
        }
        /// <summary>
        /// MaxSize equals MinSize, so the host cannot stretch the control.
        /// </summary>
        public System.Drawing.Size MaxSize
        {
            get { return new Size(MIN_WIDTH, MinHeight); }
        }

        public System.Drawing.Size MinSize
        {
            get { return new Size(MIN_WIDTH, MinHeight); }
        }

        #endregion

        private bool? fDevMode;
        public void SetDevMode(bool mode)
        {
            // Changed is raised only on the first call or on a real change; SetBuildType below
            // raises nothing.
            if (fDevMode == null || fDevMode != mode)
            {
                fDevMode = mode;
                if (Changed != null) Changed(this, EventArgs.Empty);
            }
        }

        private eBuildTypes? fBuildType;
        public void SetBuildType(eBuildTypes buildType)
        {
            if (fBuildType == null || fBuildType != buildType)
            {
                fBuildType = buildType;
            }
        }

        #region Локализация
        protected override void LocalizeControls(eLangs lang)
        {
            ceLoadLogs.Properties.Caption = T.S220.Get(lang);
            ceUsePassword.Properties.Caption = T.S221.Get(lang);
            beCOMPort.Properties.Buttons[0].ToolTip = T.COM_port_settings.Get(lang);
            ceAutoCOMPort.Properties.Caption = T.S222.Get(lang);
            ceAutoCOMPort.ToolTip = T.S223.Get(lang);
            bePassword.ToolTip = T.S224.Get(lang);
            // This sets the Connect caption regardless of the current mode; the ConnButtonMode
            // setter sets it again on its next change.
            bConnect.Text = T.S225.Get(lang);
            bHistory.ToolTip = T.ConnectionHistory.Get(lang);

            // Наименования
            lciDeviceID.Text = T.S227.Get(lang);
            teDeviceID.Properties.NullText = T.Autodetect.Get(lang);
            lciConnTimeout.Text = T.S228.Get(lang);
            lciCOMPort.Text = T.S229.Get(lang);
            lciLocalConnType.Text = T.S230.Get(lang);
            lciIPAddress.Text = T.S231.Get(lang);

            // The help file follows the language, so the help topic IDs set in the designer open
            // in the matching file.
            helpProvider1.HelpNamespace = OBDETO.Data.PathService.GetObdetoHelpPath(lang, true);
        }
        #endregion Локализация
    }
}

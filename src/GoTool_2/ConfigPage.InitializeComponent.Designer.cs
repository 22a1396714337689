#define WIFI
#define LION
#define LWP11
#define BT

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using Microsoft.VisualBasic.FileIO;

namespace GoTool_2
{
    public partial class ConfigPage : Form
    {
        #region ConfigPage Form

        /// <summary>
        /// Suspends layout without resuming it here; InitializeComponentPart2 to Part5 continue the
        /// setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigPage));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.Tab_MainStatus = new System.Windows.Forms.TabPage();
            this.Pnl_StatusButtons = new System.Windows.Forms.Panel();
            this.TabC_Status_Functions = new System.Windows.Forms.TabControl();
            this.Tab_Status_BasicCommands = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Status_GetConfig = new System.Windows.Forms.Button();
            this.Btn_Status_AutoCalibration = new System.Windows.Forms.Button();
            this.Btn_Status_TPHMileage = new System.Windows.Forms.Button();
            this.Btn_Status_ReflectiveSensing = new System.Windows.Forms.Button();
            this.Btn_Status_CutterTest = new System.Windows.Forms.Button();
            this.Btn_Status_SeeThroughSensing = new System.Windows.Forms.Button();
            this.Btn_Status_BuzzerTest = new System.Windows.Forms.Button();
            this.Btn_Status_CommuniTest = new System.Windows.Forms.Button();
            this.Btn_Status_DumpMode = new System.Windows.Forms.Button();
            this.Btn_Status_PrinterStatus = new System.Windows.Forms.Button();
            this.Btn_Status_CancelError = new System.Windows.Forms.Button();
            this.Btn_Status_Reprint = new System.Windows.Forms.Button();
            this.Btn_Status_FactoryDefault = new System.Windows.Forms.Button();
            this.Btn_Status_RestartPrinter = new System.Windows.Forms.Button();
            this.Btn_Status_CommandPrompt = new System.Windows.Forms.Button();
            this.Pnl_Status_SendCommand = new System.Windows.Forms.Panel();
            this.Tb_Status_Command = new System.Windows.Forms.TextBox();
            this.Btn_Status_SendFile0 = new System.Windows.Forms.Button();
            this.Btn_Status_SendCommand = new System.Windows.Forms.Button();
            this.Tab_Status_Customize = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Status_Custom_Set = new System.Windows.Forms.Button();
            this.Tab_Status_FromFile = new System.Windows.Forms.TabPage();
            this.Grid_Status_CommandFile = new System.Windows.Forms.DataGridView();
            this.Col_Status_Checked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Col_Status_FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Status_FilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Status_Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Btn_Status_RemoveFile = new System.Windows.Forms.Button();
            this.Btn_Status_AddFile = new System.Windows.Forms.Button();
            this.Btn_Status_SendFile = new System.Windows.Forms.Button();
            this.Pnl_Terminal = new System.Windows.Forms.Panel();
            this.Tb_Status_Terminal = new System.Windows.Forms.TextBox();
            this.Btn_Status_ClearTerminal = new System.Windows.Forms.Button();
            this.Tab_MainBasicSetting = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Pnl_Basic_RTCSetting = new System.Windows.Forms.Panel();
            this.Rb_Basic_RTCbyPC = new System.Windows.Forms.RadioButton();
            this.DTP_Basic_RTCTime = new System.Windows.Forms.DateTimePicker();
            this.Rb_Basic_RTCbyUser = new System.Windows.Forms.RadioButton();
            this.DTP_Basic_RTCDate = new System.Windows.Forms.DateTimePicker();
            this.Chk_Basic_RTC = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Cbo_Basic_TopOfForm = new System.Windows.Forms.ComboBox();
            this.Lbl_Basic_PrinterModel = new System.Windows.Forms.Label();
            this.Lbl_Basic_DPI = new System.Windows.Forms.Label();
            this.Lbl_Basic_CodepageSetting = new System.Windows.Forms.Label();
            this.Lbl_Basic_HorizontalOffset = new System.Windows.Forms.Label();
            this.Tb_Basic_Model = new System.Windows.Forms.TextBox();
            this.Lbl_Basic_Darkness = new System.Windows.Forms.Label();
            this.Lbl_Basic_VerticalOffset = new System.Windows.Forms.Label();
            this.Lbl_Basic_Speed = new System.Windows.Forms.Label();
            this.Lbl_Basic_LCDLanguage = new System.Windows.Forms.Label();
            this.Lbl_Basic_Stripper = new System.Windows.Forms.Label();
            this.Lbl_Basic_KeyboardSetting = new System.Windows.Forms.Label();
            this.Lbl_Basic_LabelperCut = new System.Windows.Forms.Label();
            this.Lbl_Basic_Buzzer = new System.Windows.Forms.Label();
            this.Lbl_Basic_PrintingMode = new System.Windows.Forms.Label();
            this.Lbl_Basic_TearoffPosition = new System.Windows.Forms.Label();
            this.Lbl_Basic_AutoSensorMode = new System.Windows.Forms.Label();
            this.Lbl_Basic_SmartBackfeed = new System.Windows.Forms.Label();
            this.Lbl_Basic_TopofForm = new System.Windows.Forms.Label();
            this.Lbl_Basic_PLSimulation = new System.Windows.Forms.Label();
            this.Tb_Basic_DPI = new System.Windows.Forms.TextBox();
            this.CBO_Basic_Stripper = new System.Windows.Forms.ComboBox();
            this.CBO_Basic_PrintingMode = new System.Windows.Forms.ComboBox();
            this.CBO_Basic_AutoSensorMode = new System.Windows.Forms.ComboBox();
            this.CBO_Basic_CodepageSetup = new System.Windows.Forms.ComboBox();
            this.CBO_Basic_LCDLanguage = new System.Windows.Forms.ComboBox();
            this.CBO_Basic_KeyboardSetting = new System.Windows.Forms.ComboBox();
            this.CBO_Basic_Buzzer = new System.Windows.Forms.ComboBox();
            this.CBO_Basic_SmartBackfeed = new System.Windows.Forms.ComboBox();
            this.CBO_Basic_PLSimulation = new System.Windows.Forms.ComboBox();
            this.NUM_Basic_LabelPerCut = new System.Windows.Forms.NumericUpDown();
            this.NUM_Basic_TearOffPos = new System.Windows.Forms.NumericUpDown();
            this.NUM_Basic_HorizontalOffset = new System.Windows.Forms.NumericUpDown();
            this.NUM_Basic_VerticalOffset = new System.Windows.Forms.NumericUpDown();
            this.NUM_Basic_Darkness = new System.Windows.Forms.NumericUpDown();
            this.NUM_Basic_Speed = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.NUM_Basic_PaperHeight = new System.Windows.Forms.NumericUpDown();
            this.NUM_Basic_PaperWidth = new System.Windows.Forms.NumericUpDown();
            this.Lbl_Basic_PaperSize = new System.Windows.Forms.Label();
            this.Lbl_Basic_PaperType = new System.Windows.Forms.Label();
            this.CBO_Basic_PaperType = new System.Windows.Forms.ComboBox();
            this.Btn_Basic_Set = new System.Windows.Forms.Button();
            this.Btn_Basic_Get = new System.Windows.Forms.Button();
            this.Tab_MainPortSetting = new System.Windows.Forms.TabPage();
            this.TabC_Port_Setting = new System.Windows.Forms.TabControl();
            this.Tab_LanIP = new System.Windows.Forms.TabPage();
            this.Table_Port_StaticIP = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Port_DefaultGateway = new System.Windows.Forms.Label();
            this.Lbl_Port_DNSName = new System.Windows.Forms.Label();
            this.Lbl_Port_IPAddress = new System.Windows.Forms.Label();
            this.Lbl_Port_DNSIP = new System.Windows.Forms.Label();
            this.Lbl_Port_SubnetMask = new System.Windows.Forms.Label();
            this.Tb_Port_DefaultGateway = new System.Windows.Forms.TextBox();
            this.Tb_Port_IPAddress = new System.Windows.Forms.TextBox();
            this.Tb_Port_SubnetMask = new System.Windows.Forms.TextBox();
            this.Tb_Port_DNSIP = new System.Windows.Forms.TextBox();
            this.Tb_Port_DNSName = new System.Windows.Forms.TextBox();
            this.Rb_Port_IPbyStatic = new System.Windows.Forms.RadioButton();
            this.Rb_Port_IPbyDHCP = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Port_AliasName = new System.Windows.Forms.Label();
            this.Tb_Port_AliasName = new System.Windows.Forms.TextBox();
            this.Lbl_Port_Port = new System.Windows.Forms.Label();
            this.Tb_Port_Port = new System.Windows.Forms.TextBox();
            this.Tab_Lan8021X = new System.Windows.Forms.TabPage();
            this.FlowPnl_8021X = new System.Windows.Forms.FlowLayoutPanel();
            this.Pnl_Portx_Auth = new System.Windows.Forms.Panel();
            this.Lbl_Auth = new System.Windows.Forms.Label();
            this.Cbo_Portx_Auth = new QLabelSDK.Component.ComboBoxPro();
            this.Pnl_Portx_TLS = new System.Windows.Forms.Panel();
            this.Lbl_TLS = new System.Windows.Forms.Label();
            this.Cbo_Portx_TLS = new QLabelSDK.Component.ComboBoxPro();
            this.Pnl_Portx_Inner = new System.Windows.Forms.Panel();
            this.Lbl_Inner = new System.Windows.Forms.Label();
            this.Cbo_Portx_Inner = new QLabelSDK.Component.ComboBoxPro();
            this.Pnl_Portx_Identity = new System.Windows.Forms.Panel();
            this.Txt_Portx_Identity = new System.Windows.Forms.TextBox();
            this.Lbl_Identity = new System.Windows.Forms.Label();
            this.Pnl_Portx_UserName = new System.Windows.Forms.Panel();
            this.Txt_Portx_UserName = new System.Windows.Forms.TextBox();
            this.Lbl_UserName = new System.Windows.Forms.Label();
            this.Pnl_Portx_UserPwd = new System.Windows.Forms.Panel();
            this.Txt_Portx_UserPwd = new System.Windows.Forms.TextBox();
            this.Lbl_UserPwd = new System.Windows.Forms.Label();
            this.Pnl_Portx_CA = new System.Windows.Forms.Panel();
            this.Btn_Portx_CA_Del = new System.Windows.Forms.Button();
            this.Btn_Portx_CA = new System.Windows.Forms.Button();
            this.Txt_Portx_CA = new System.Windows.Forms.TextBox();
            this.Lbl_CA = new System.Windows.Forms.Label();
            this.Pnl_Portx_UserCert = new System.Windows.Forms.Panel();
            this.Btn_Portx_UserCert_Del = new System.Windows.Forms.Button();
            this.Btn_Portx_UserCert = new System.Windows.Forms.Button();
            this.Txt_Portx_UserCert = new System.Windows.Forms.TextBox();
            this.Lbl_UserCert = new System.Windows.Forms.Label();
            this.Pnl_Portx_PrivateKey = new System.Windows.Forms.Panel();
            this.Btn_Portx_PrivateKey_Del = new System.Windows.Forms.Button();
            this.Btn_Portx_PrivateKey = new System.Windows.Forms.Button();
            this.Txt_Portx_PrivateKey = new System.Windows.Forms.TextBox();
            this.Lbl_PrivateKey = new System.Windows.Forms.Label();
            this.Pnl_Portx_PrivateKeyPwd = new System.Windows.Forms.Panel();
            this.Txt_Portx_PrivateKeyPwd = new System.Windows.Forms.TextBox();
            this.Lbl_PrivateKeyPwd = new System.Windows.Forms.Label();
            this.Tab_COMPort = new System.Windows.Forms.TabPage();
            this.GB_Port_COMPort = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Port_Baudrate = new System.Windows.Forms.Label();
            this.Lbl_Port_Parity = new System.Windows.Forms.Label();
            this.Lbl_Port_DataBits = new System.Windows.Forms.Label();
            this.Lbl_Port_StopBits = new System.Windows.Forms.Label();
            this.Cbo_Port_Baudrate = new System.Windows.Forms.ComboBox();
            this.Cbo_Port_Parity = new System.Windows.Forms.ComboBox();
            this.Cbo_Port_DataBits = new System.Windows.Forms.ComboBox();
            this.Cbo_Port_StopBits = new System.Windows.Forms.ComboBox();
            this.Tab_BT = new System.Windows.Forms.TabPage();
            this.GB_Port_BluetoothClassic = new System.Windows.Forms.GroupBox();
            this.Tb_Port_BTName = new System.Windows.Forms.TextBox();
            this.Tb_Port_BTPinCode = new System.Windows.Forms.TextBox();
            this.Lbl_Port_BTName = new System.Windows.Forms.Label();
            this.Chk_Port_BTPinCode = new System.Windows.Forms.CheckBox();
            this.Btn_Port_Set = new System.Windows.Forms.Button();
            this.Btn_Port_Get = new System.Windows.Forms.Button();
            this.Tab_MainWifiSetting = new System.Windows.Forms.TabPage();
            this.Grid_Wifi_APList = new System.Windows.Forms.DataGridView();
            this.Col_Wifi_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Wifi_SSID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Wifi_Security = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Wifi_MacAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Wifi_SignalStrength = new System.Windows.Forms.DataGridViewImageColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Btn_Wifi_ActiveOperatingSetToPrinter = new System.Windows.Forms.Button();
            this.Lbl_Wifi_ModuleMode = new System.Windows.Forms.Label();
            this.Cbo_Wifi_OperatingType = new QLabelSDK.Component.ComboBoxPro();
            this.Btn_Wifi_Refresh = new System.Windows.Forms.Button();
            this.Tb_Wifi_WiFiModuleType = new System.Windows.Forms.TextBox();
            this.Lbl_Wifi_ModuleType = new System.Windows.Forms.Label();
            this.Btn_Wifi_Advanced = new System.Windows.Forms.Button();
            this.Btn_Wifi_SearchAP = new System.Windows.Forms.Button();
            this.Tab_MainDownloads = new System.Windows.Forms.TabPage();
            this.TreeView_Download_FileList = new QLabelSDK.Component.TreeViewPro();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.Grid_Download_Column = new System.Windows.Forms.DataGridView();
            this.Col_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_FileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Pnl_Download_USBDrivePath = new System.Windows.Forms.Panel();
            this.Btn_Download_USBDrivePath = new System.Windows.Forms.Button();
            this.Tb_Download_USBDrivePath = new System.Windows.Forms.TextBox();
            this.Rb_Download_USBFile = new System.Windows.Forms.RadioButton();
            this.Rb_Download_PrinterFile = new System.Windows.Forms.RadioButton();
            this.Btn_Download_DeleteAll = new System.Windows.Forms.Button();
            this.Btn_Download_DownloadFile = new System.Windows.Forms.Button();
            this.Btn_Download_Refresh = new System.Windows.Forms.Button();
            this.Btn_Download_Delete = new System.Windows.Forms.Button();
            this.Tab_MainUpdate = new System.Windows.Forms.TabPage();
            this.Group_Update_Firmware = new System.Windows.Forms.GroupBox();
            this.Tb_Update_FirmwarePath = new System.Windows.Forms.TextBox();
            this.Btn_Update_SendFirmware = new System.Windows.Forms.Button();
            this.Btn_Update_SelectFirmware = new System.Windows.Forms.Button();
            this.label41 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tPHToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sensorToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lOCKCMDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseTraditionalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseSimplifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.russianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugLogModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DLModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupAutoSensingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.whenTurnOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.whenCoverClosedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.whenOnOrClosedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Btn_GetPrinterStatus = new System.Windows.Forms.Button();
            this.Tb_PrinterStatus = new System.Windows.Forms.TextBox();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.usbStringtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Item_Port_Auth_None = new QLabelSDK.Component.ComboItemPro();
            this.Item_Port_Auth_PEAP = new QLabelSDK.Component.ComboItemPro();
            this.Item_Port_Auth_TTLS = new QLabelSDK.Component.ComboItemPro();
            this.Item_Port_Auth_TLS = new QLabelSDK.Component.ComboItemPro();
            this.Item_Port_TLS_10 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Port_TLS_12 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Port_TLS_13 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Port_Inner_Pap = new QLabelSDK.Component.ComboItemPro();
            this.Item_Port_Inner_Chap = new QLabelSDK.Component.ComboItemPro();
            this.Item_Port_Inner_MSChap = new QLabelSDK.Component.ComboItemPro();
            this.Item_Port_Inner_MSChapV2 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Type_StationMode = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Type_AdHoc = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Type_APMode = new QLabelSDK.Component.ComboItemPro();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.BackgroundWorker_SendByte = new System.ComponentModel.BackgroundWorker();
            this.BackgroundWorker_SendRead = new System.ComponentModel.BackgroundWorker();
            this.BackgroundWorker_StatusCheck = new System.ComponentModel.BackgroundWorker();
            this.BackgroundWorker_SendRead_NoCheck = new System.ComponentModel.BackgroundWorker();
            this.imageList_Wifi_SignalStrength = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1.SuspendLayout();
            this.Tab_MainStatus.SuspendLayout();
            this.Pnl_StatusButtons.SuspendLayout();
            this.TabC_Status_Functions.SuspendLayout();
            this.Tab_Status_BasicCommands.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.Pnl_Status_SendCommand.SuspendLayout();
            this.Tab_Status_Customize.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.Tab_Status_FromFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Status_CommandFile)).BeginInit();
            this.panel2.SuspendLayout();
            this.Pnl_Terminal.SuspendLayout();
            this.Tab_MainBasicSetting.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.Pnl_Basic_RTCSetting.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_Basic_LabelPerCut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_Basic_TearOffPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_Basic_HorizontalOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_Basic_VerticalOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_Basic_Darkness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_Basic_Speed)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_Basic_PaperHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_Basic_PaperWidth)).BeginInit();
            this.Tab_MainPortSetting.SuspendLayout();
            this.TabC_Port_Setting.SuspendLayout();
            this.Tab_LanIP.SuspendLayout();
            this.Table_Port_StaticIP.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.Tab_Lan8021X.SuspendLayout();
            this.FlowPnl_8021X.SuspendLayout();
            this.Pnl_Portx_Auth.SuspendLayout();
            this.Pnl_Portx_TLS.SuspendLayout();
            this.Pnl_Portx_Inner.SuspendLayout();
            this.Pnl_Portx_Identity.SuspendLayout();
            this.Pnl_Portx_UserName.SuspendLayout();
            this.Pnl_Portx_UserPwd.SuspendLayout();
            this.Pnl_Portx_CA.SuspendLayout();
            this.Pnl_Portx_UserCert.SuspendLayout();
            this.Pnl_Portx_PrivateKey.SuspendLayout();
            this.Pnl_Portx_PrivateKeyPwd.SuspendLayout();
            this.Tab_COMPort.SuspendLayout();
            this.GB_Port_COMPort.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.Tab_BT.SuspendLayout();
            this.GB_Port_BluetoothClassic.SuspendLayout();
            this.Tab_MainWifiSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Wifi_APList)).BeginInit();
            this.panel1.SuspendLayout();
            this.Tab_MainDownloads.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Download_Column)).BeginInit();
            this.panel3.SuspendLayout();
            this.Pnl_Download_USBDrivePath.SuspendLayout();
            this.Tab_MainUpdate.SuspendLayout();
            this.Group_Update_Firmware.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.menuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.Tab_MainStatus);
            this.tabControl1.Controls.Add(this.Tab_MainBasicSetting);
            this.tabControl1.Controls.Add(this.Tab_MainPortSetting);
            this.tabControl1.Controls.Add(this.Tab_MainWifiSetting);
            this.tabControl1.Controls.Add(this.Tab_MainDownloads);
            this.tabControl1.Controls.Add(this.Tab_MainUpdate);
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.errorProvider1.SetError(this.tabControl1, resources.GetString("tabControl1.Error"));
            this.tabControl1.HotTrack = true;
            this.errorProvider1.SetIconAlignment(this.tabControl1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabControl1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tabControl1, ((int)(resources.GetObject("tabControl1.IconPadding"))));
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.toolTip1.SetToolTip(this.tabControl1, resources.GetString("tabControl1.ToolTip"));
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabLeft_DrawItem);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Deselecting);
            // 
            // Tab_MainStatus
            // 
            resources.ApplyResources(this.Tab_MainStatus, "Tab_MainStatus");
            this.Tab_MainStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.Tab_MainStatus.Controls.Add(this.Pnl_StatusButtons);
            this.Tab_MainStatus.Controls.Add(this.Pnl_Terminal);
            this.Tab_MainStatus.Name = "Tab_MainStatus";
            this.toolTip1.SetToolTip(this.Tab_MainStatus, resources.GetString("Tab_MainStatus.ToolTip"));
            // 
            // Pnl_StatusButtons
            // 
            resources.ApplyResources(this.Pnl_StatusButtons, "Pnl_StatusButtons");
            this.Pnl_StatusButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Pnl_StatusButtons.Controls.Add(this.TabC_Status_Functions);
            this.errorProvider1.SetError(this.Pnl_StatusButtons, resources.GetString("Pnl_StatusButtons.Error"));
            this.errorProvider1.SetIconAlignment(this.Pnl_StatusButtons, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Pnl_StatusButtons.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Pnl_StatusButtons, ((int)(resources.GetObject("Pnl_StatusButtons.IconPadding"))));
            this.Pnl_StatusButtons.Name = "Pnl_StatusButtons";
            this.toolTip1.SetToolTip(this.Pnl_StatusButtons, resources.GetString("Pnl_StatusButtons.ToolTip"));
            // 
            // TabC_Status_Functions
            // 
            resources.ApplyResources(this.TabC_Status_Functions, "TabC_Status_Functions");
            this.TabC_Status_Functions.Controls.Add(this.Tab_Status_BasicCommands);
            this.TabC_Status_Functions.Controls.Add(this.Tab_Status_Customize);
            this.TabC_Status_Functions.Controls.Add(this.Tab_Status_FromFile);
            this.errorProvider1.SetError(this.TabC_Status_Functions, resources.GetString("TabC_Status_Functions.Error"));
            this.errorProvider1.SetIconAlignment(this.TabC_Status_Functions, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TabC_Status_Functions.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.TabC_Status_Functions, ((int)(resources.GetObject("TabC_Status_Functions.IconPadding"))));
            this.TabC_Status_Functions.Name = "TabC_Status_Functions";
            this.TabC_Status_Functions.SelectedIndex = 0;
            this.toolTip1.SetToolTip(this.TabC_Status_Functions, resources.GetString("TabC_Status_Functions.ToolTip"));
            this.TabC_Status_Functions.SelectedIndexChanged += new System.EventHandler(this.TabC_Status_Functions_SelectedIndexChanged);
            this.TabC_Status_Functions.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Deselecting);
            // 
            // Tab_Status_BasicCommands
            // 
            resources.ApplyResources(this.Tab_Status_BasicCommands, "Tab_Status_BasicCommands");
            this.Tab_Status_BasicCommands.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.Tab_Status_BasicCommands.Controls.Add(this.flowLayoutPanel1);
            this.Tab_Status_BasicCommands.Name = "Tab_Status_BasicCommands";
            this.toolTip1.SetToolTip(this.Tab_Status_BasicCommands, resources.GetString("Tab_Status_BasicCommands.ToolTip"));
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.Btn_Status_GetConfig);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Status_AutoCalibration);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Status_TPHMileage);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Status_ReflectiveSensing);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Status_CutterTest);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Status_SeeThroughSensing);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Status_BuzzerTest);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Status_CommuniTest);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Status_DumpMode);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Status_PrinterStatus);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Status_CancelError);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Status_Reprint);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Status_FactoryDefault);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Status_RestartPrinter);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Status_CommandPrompt);
            this.flowLayoutPanel1.Controls.Add(this.Pnl_Status_SendCommand);
            this.errorProvider1.SetError(this.flowLayoutPanel1, resources.GetString("flowLayoutPanel1.Error"));
            this.errorProvider1.SetIconAlignment(this.flowLayoutPanel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("flowLayoutPanel1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.flowLayoutPanel1, ((int)(resources.GetObject("flowLayoutPanel1.IconPadding"))));
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.toolTip1.SetToolTip(this.flowLayoutPanel1, resources.GetString("flowLayoutPanel1.ToolTip"));
            // 
            // Btn_Status_GetConfig
            // 
            resources.ApplyResources(this.Btn_Status_GetConfig, "Btn_Status_GetConfig");
            this.Btn_Status_GetConfig.BackColor = System.Drawing.Color.White;
            this.errorProvider1.SetError(this.Btn_Status_GetConfig, resources.GetString("Btn_Status_GetConfig.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_GetConfig, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_GetConfig.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_GetConfig, ((int)(resources.GetObject("Btn_Status_GetConfig.IconPadding"))));
            this.Btn_Status_GetConfig.Name = "Btn_Status_GetConfig";
            this.toolTip1.SetToolTip(this.Btn_Status_GetConfig, resources.GetString("Btn_Status_GetConfig.ToolTip"));
            this.Btn_Status_GetConfig.UseVisualStyleBackColor = false;
            this.Btn_Status_GetConfig.Click += new System.EventHandler(this.Btn_Status_Command_Click);
            // 
            // Btn_Status_AutoCalibration
            // 
            resources.ApplyResources(this.Btn_Status_AutoCalibration, "Btn_Status_AutoCalibration");
            this.Btn_Status_AutoCalibration.BackColor = System.Drawing.Color.White;
            this.errorProvider1.SetError(this.Btn_Status_AutoCalibration, resources.GetString("Btn_Status_AutoCalibration.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_AutoCalibration, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_AutoCalibration.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_AutoCalibration, ((int)(resources.GetObject("Btn_Status_AutoCalibration.IconPadding"))));
            this.Btn_Status_AutoCalibration.Name = "Btn_Status_AutoCalibration";
            this.toolTip1.SetToolTip(this.Btn_Status_AutoCalibration, resources.GetString("Btn_Status_AutoCalibration.ToolTip"));
            this.Btn_Status_AutoCalibration.UseVisualStyleBackColor = false;
            this.Btn_Status_AutoCalibration.Click += new System.EventHandler(this.Btn_Status_Command_Click);
            // 
            // Btn_Status_TPHMileage
            // 
            resources.ApplyResources(this.Btn_Status_TPHMileage, "Btn_Status_TPHMileage");
            this.Btn_Status_TPHMileage.BackColor = System.Drawing.Color.White;
            this.errorProvider1.SetError(this.Btn_Status_TPHMileage, resources.GetString("Btn_Status_TPHMileage.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_TPHMileage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_TPHMileage.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_TPHMileage, ((int)(resources.GetObject("Btn_Status_TPHMileage.IconPadding"))));
            this.Btn_Status_TPHMileage.Name = "Btn_Status_TPHMileage";
            this.toolTip1.SetToolTip(this.Btn_Status_TPHMileage, resources.GetString("Btn_Status_TPHMileage.ToolTip"));
            this.Btn_Status_TPHMileage.UseVisualStyleBackColor = false;
            this.Btn_Status_TPHMileage.Click += new System.EventHandler(this.Btn_Status_Command_Click);
            // 
            // Btn_Status_ReflectiveSensing
            // 
            resources.ApplyResources(this.Btn_Status_ReflectiveSensing, "Btn_Status_ReflectiveSensing");
            this.Btn_Status_ReflectiveSensing.BackColor = System.Drawing.Color.White;
            this.errorProvider1.SetError(this.Btn_Status_ReflectiveSensing, resources.GetString("Btn_Status_ReflectiveSensing.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_ReflectiveSensing, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_ReflectiveSensing.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_ReflectiveSensing, ((int)(resources.GetObject("Btn_Status_ReflectiveSensing.IconPadding"))));
            this.Btn_Status_ReflectiveSensing.Name = "Btn_Status_ReflectiveSensing";
            this.toolTip1.SetToolTip(this.Btn_Status_ReflectiveSensing, resources.GetString("Btn_Status_ReflectiveSensing.ToolTip"));
            this.Btn_Status_ReflectiveSensing.UseVisualStyleBackColor = false;
            this.Btn_Status_ReflectiveSensing.Click += new System.EventHandler(this.Btn_Status_Command_Click);
            // 
            // Btn_Status_CutterTest
            // 
            resources.ApplyResources(this.Btn_Status_CutterTest, "Btn_Status_CutterTest");
            this.Btn_Status_CutterTest.BackColor = System.Drawing.Color.White;
            this.errorProvider1.SetError(this.Btn_Status_CutterTest, resources.GetString("Btn_Status_CutterTest.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_CutterTest, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_CutterTest.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_CutterTest, ((int)(resources.GetObject("Btn_Status_CutterTest.IconPadding"))));
            this.Btn_Status_CutterTest.Name = "Btn_Status_CutterTest";
            this.toolTip1.SetToolTip(this.Btn_Status_CutterTest, resources.GetString("Btn_Status_CutterTest.ToolTip"));
            this.Btn_Status_CutterTest.UseVisualStyleBackColor = false;
            this.Btn_Status_CutterTest.Click += new System.EventHandler(this.Btn_Status_Command_Click);
            // 
            // Btn_Status_SeeThroughSensing
            // 
            resources.ApplyResources(this.Btn_Status_SeeThroughSensing, "Btn_Status_SeeThroughSensing");
            this.Btn_Status_SeeThroughSensing.BackColor = System.Drawing.Color.White;
            this.errorProvider1.SetError(this.Btn_Status_SeeThroughSensing, resources.GetString("Btn_Status_SeeThroughSensing.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_SeeThroughSensing, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_SeeThroughSensing.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_SeeThroughSensing, ((int)(resources.GetObject("Btn_Status_SeeThroughSensing.IconPadding"))));
            this.Btn_Status_SeeThroughSensing.Name = "Btn_Status_SeeThroughSensing";
            this.toolTip1.SetToolTip(this.Btn_Status_SeeThroughSensing, resources.GetString("Btn_Status_SeeThroughSensing.ToolTip"));
            this.Btn_Status_SeeThroughSensing.UseVisualStyleBackColor = false;
            this.Btn_Status_SeeThroughSensing.Click += new System.EventHandler(this.Btn_Status_Command_Click);
            // 
            // Btn_Status_BuzzerTest
            // 
            resources.ApplyResources(this.Btn_Status_BuzzerTest, "Btn_Status_BuzzerTest");
            this.Btn_Status_BuzzerTest.BackColor = System.Drawing.Color.White;
            this.errorProvider1.SetError(this.Btn_Status_BuzzerTest, resources.GetString("Btn_Status_BuzzerTest.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_BuzzerTest, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_BuzzerTest.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_BuzzerTest, ((int)(resources.GetObject("Btn_Status_BuzzerTest.IconPadding"))));
            this.Btn_Status_BuzzerTest.Name = "Btn_Status_BuzzerTest";
            this.toolTip1.SetToolTip(this.Btn_Status_BuzzerTest, resources.GetString("Btn_Status_BuzzerTest.ToolTip"));
            this.Btn_Status_BuzzerTest.UseVisualStyleBackColor = false;
            this.Btn_Status_BuzzerTest.Click += new System.EventHandler(this.Btn_Status_Command_Click);
            // 
            // Btn_Status_CommuniTest
            // 
            resources.ApplyResources(this.Btn_Status_CommuniTest, "Btn_Status_CommuniTest");
            this.Btn_Status_CommuniTest.BackColor = System.Drawing.Color.White;
            this.errorProvider1.SetError(this.Btn_Status_CommuniTest, resources.GetString("Btn_Status_CommuniTest.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_CommuniTest, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_CommuniTest.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_CommuniTest, ((int)(resources.GetObject("Btn_Status_CommuniTest.IconPadding"))));
            this.Btn_Status_CommuniTest.Name = "Btn_Status_CommuniTest";
            this.toolTip1.SetToolTip(this.Btn_Status_CommuniTest, resources.GetString("Btn_Status_CommuniTest.ToolTip"));
            this.Btn_Status_CommuniTest.UseVisualStyleBackColor = false;
            this.Btn_Status_CommuniTest.Click += new System.EventHandler(this.Btn_Status_Command_Click);
            // 
            // Btn_Status_DumpMode
            // 
            resources.ApplyResources(this.Btn_Status_DumpMode, "Btn_Status_DumpMode");
            this.Btn_Status_DumpMode.BackColor = System.Drawing.Color.White;
            this.errorProvider1.SetError(this.Btn_Status_DumpMode, resources.GetString("Btn_Status_DumpMode.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_DumpMode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_DumpMode.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_DumpMode, ((int)(resources.GetObject("Btn_Status_DumpMode.IconPadding"))));
            this.Btn_Status_DumpMode.Name = "Btn_Status_DumpMode";
            this.toolTip1.SetToolTip(this.Btn_Status_DumpMode, resources.GetString("Btn_Status_DumpMode.ToolTip"));
            this.Btn_Status_DumpMode.UseVisualStyleBackColor = false;
            this.Btn_Status_DumpMode.Click += new System.EventHandler(this.Btn_Status_Command_Click);
            // 
            // Btn_Status_PrinterStatus
            // 
            resources.ApplyResources(this.Btn_Status_PrinterStatus, "Btn_Status_PrinterStatus");
            this.Btn_Status_PrinterStatus.BackColor = System.Drawing.Color.White;
            this.errorProvider1.SetError(this.Btn_Status_PrinterStatus, resources.GetString("Btn_Status_PrinterStatus.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_PrinterStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_PrinterStatus.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_PrinterStatus, ((int)(resources.GetObject("Btn_Status_PrinterStatus.IconPadding"))));
            this.Btn_Status_PrinterStatus.Name = "Btn_Status_PrinterStatus";
            this.toolTip1.SetToolTip(this.Btn_Status_PrinterStatus, resources.GetString("Btn_Status_PrinterStatus.ToolTip"));
            this.Btn_Status_PrinterStatus.UseVisualStyleBackColor = false;
            this.Btn_Status_PrinterStatus.Click += new System.EventHandler(this.Btn_Status_Command_Click);
            // 
            // Btn_Status_CancelError
            // 
            resources.ApplyResources(this.Btn_Status_CancelError, "Btn_Status_CancelError");
            this.Btn_Status_CancelError.BackColor = System.Drawing.Color.White;
            this.errorProvider1.SetError(this.Btn_Status_CancelError, resources.GetString("Btn_Status_CancelError.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_CancelError, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_CancelError.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_CancelError, ((int)(resources.GetObject("Btn_Status_CancelError.IconPadding"))));
            this.Btn_Status_CancelError.Name = "Btn_Status_CancelError";
            this.toolTip1.SetToolTip(this.Btn_Status_CancelError, resources.GetString("Btn_Status_CancelError.ToolTip"));
            this.Btn_Status_CancelError.UseVisualStyleBackColor = false;
            this.Btn_Status_CancelError.Click += new System.EventHandler(this.Btn_Status_Command_Click);
            // 
            // Btn_Status_Reprint
            // 
            resources.ApplyResources(this.Btn_Status_Reprint, "Btn_Status_Reprint");
            this.Btn_Status_Reprint.BackColor = System.Drawing.Color.White;
            this.errorProvider1.SetError(this.Btn_Status_Reprint, resources.GetString("Btn_Status_Reprint.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_Reprint, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_Reprint.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_Reprint, ((int)(resources.GetObject("Btn_Status_Reprint.IconPadding"))));
            this.Btn_Status_Reprint.Name = "Btn_Status_Reprint";
            this.toolTip1.SetToolTip(this.Btn_Status_Reprint, resources.GetString("Btn_Status_Reprint.ToolTip"));
            this.Btn_Status_Reprint.UseVisualStyleBackColor = false;
            this.Btn_Status_Reprint.Click += new System.EventHandler(this.Btn_Status_Command_Click);
            // 
            // Btn_Status_FactoryDefault
            // 
            resources.ApplyResources(this.Btn_Status_FactoryDefault, "Btn_Status_FactoryDefault");
            this.Btn_Status_FactoryDefault.BackColor = System.Drawing.Color.White;
            this.errorProvider1.SetError(this.Btn_Status_FactoryDefault, resources.GetString("Btn_Status_FactoryDefault.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_FactoryDefault, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_FactoryDefault.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_FactoryDefault, ((int)(resources.GetObject("Btn_Status_FactoryDefault.IconPadding"))));
            this.Btn_Status_FactoryDefault.Name = "Btn_Status_FactoryDefault";
            this.toolTip1.SetToolTip(this.Btn_Status_FactoryDefault, resources.GetString("Btn_Status_FactoryDefault.ToolTip"));
            this.Btn_Status_FactoryDefault.UseVisualStyleBackColor = false;
            this.Btn_Status_FactoryDefault.Click += new System.EventHandler(this.Btn_Status_Command_Click);
            // 
            // Btn_Status_RestartPrinter
            // 
            resources.ApplyResources(this.Btn_Status_RestartPrinter, "Btn_Status_RestartPrinter");
            this.Btn_Status_RestartPrinter.BackColor = System.Drawing.Color.White;
            this.errorProvider1.SetError(this.Btn_Status_RestartPrinter, resources.GetString("Btn_Status_RestartPrinter.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_RestartPrinter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_RestartPrinter.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_RestartPrinter, ((int)(resources.GetObject("Btn_Status_RestartPrinter.IconPadding"))));
            this.Btn_Status_RestartPrinter.Name = "Btn_Status_RestartPrinter";
            this.toolTip1.SetToolTip(this.Btn_Status_RestartPrinter, resources.GetString("Btn_Status_RestartPrinter.ToolTip"));
            this.Btn_Status_RestartPrinter.UseVisualStyleBackColor = false;
            this.Btn_Status_RestartPrinter.Click += new System.EventHandler(this.Btn_Status_Command_Click);
            // 
            // Btn_Status_CommandPrompt
            // 
            resources.ApplyResources(this.Btn_Status_CommandPrompt, "Btn_Status_CommandPrompt");
            this.Btn_Status_CommandPrompt.BackColor = System.Drawing.Color.White;
            this.errorProvider1.SetError(this.Btn_Status_CommandPrompt, resources.GetString("Btn_Status_CommandPrompt.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_CommandPrompt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_CommandPrompt.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_CommandPrompt, ((int)(resources.GetObject("Btn_Status_CommandPrompt.IconPadding"))));
            this.Btn_Status_CommandPrompt.Name = "Btn_Status_CommandPrompt";
            this.toolTip1.SetToolTip(this.Btn_Status_CommandPrompt, resources.GetString("Btn_Status_CommandPrompt.ToolTip"));
            this.Btn_Status_CommandPrompt.UseVisualStyleBackColor = false;
            this.Btn_Status_CommandPrompt.Click += new System.EventHandler(this.Btn_Status_Command_Click);
            // 
            // Pnl_Status_SendCommand
            // 
            resources.ApplyResources(this.Pnl_Status_SendCommand, "Pnl_Status_SendCommand");
            this.Pnl_Status_SendCommand.Controls.Add(this.Tb_Status_Command);
            this.Pnl_Status_SendCommand.Controls.Add(this.Btn_Status_SendFile0);
            this.Pnl_Status_SendCommand.Controls.Add(this.Btn_Status_SendCommand);
            this.errorProvider1.SetError(this.Pnl_Status_SendCommand, resources.GetString("Pnl_Status_SendCommand.Error"));
            this.errorProvider1.SetIconAlignment(this.Pnl_Status_SendCommand, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Pnl_Status_SendCommand.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Pnl_Status_SendCommand, ((int)(resources.GetObject("Pnl_Status_SendCommand.IconPadding"))));
            this.Pnl_Status_SendCommand.Name = "Pnl_Status_SendCommand";
            this.toolTip1.SetToolTip(this.Pnl_Status_SendCommand, resources.GetString("Pnl_Status_SendCommand.ToolTip"));
            // 
            // Tb_Status_Command
            // 
            resources.ApplyResources(this.Tb_Status_Command, "Tb_Status_Command");
            this.errorProvider1.SetError(this.Tb_Status_Command, resources.GetString("Tb_Status_Command.Error"));
            this.errorProvider1.SetIconAlignment(this.Tb_Status_Command, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Tb_Status_Command.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Tb_Status_Command, ((int)(resources.GetObject("Tb_Status_Command.IconPadding"))));
            this.Tb_Status_Command.Name = "Tb_Status_Command";
            this.toolTip1.SetToolTip(this.Tb_Status_Command, resources.GetString("Tb_Status_Command.ToolTip"));
            // 
            // Btn_Status_SendFile0
            // 
            resources.ApplyResources(this.Btn_Status_SendFile0, "Btn_Status_SendFile0");
            this.Btn_Status_SendFile0.AutoEllipsis = true;
            this.Btn_Status_SendFile0.BackColor = System.Drawing.Color.White;
            this.errorProvider1.SetError(this.Btn_Status_SendFile0, resources.GetString("Btn_Status_SendFile0.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_SendFile0, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_SendFile0.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_SendFile0, ((int)(resources.GetObject("Btn_Status_SendFile0.IconPadding"))));
            this.Btn_Status_SendFile0.Name = "Btn_Status_SendFile0";
            this.toolTip1.SetToolTip(this.Btn_Status_SendFile0, resources.GetString("Btn_Status_SendFile0.ToolTip"));
            this.Btn_Status_SendFile0.UseVisualStyleBackColor = false;
            this.Btn_Status_SendFile0.Click += new System.EventHandler(this.Btn_Status_Command_Click);
            // 
            // Btn_Status_SendCommand
            // 
            resources.ApplyResources(this.Btn_Status_SendCommand, "Btn_Status_SendCommand");
            this.Btn_Status_SendCommand.AutoEllipsis = true;
            this.Btn_Status_SendCommand.BackColor = System.Drawing.Color.White;
            this.errorProvider1.SetError(this.Btn_Status_SendCommand, resources.GetString("Btn_Status_SendCommand.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_SendCommand, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_SendCommand.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_SendCommand, ((int)(resources.GetObject("Btn_Status_SendCommand.IconPadding"))));
            this.Btn_Status_SendCommand.Name = "Btn_Status_SendCommand";
            this.toolTip1.SetToolTip(this.Btn_Status_SendCommand, resources.GetString("Btn_Status_SendCommand.ToolTip"));
            this.Btn_Status_SendCommand.UseVisualStyleBackColor = false;
            this.Btn_Status_SendCommand.Click += new System.EventHandler(this.Btn_Status_Command_Click);
            // 
            // Tab_Status_Customize
            // 
            resources.ApplyResources(this.Tab_Status_Customize, "Tab_Status_Customize");
            this.Tab_Status_Customize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            this.Tab_Status_Customize.Controls.Add(this.flowLayoutPanel2);
            this.Tab_Status_Customize.Name = "Tab_Status_Customize";
            this.toolTip1.SetToolTip(this.Tab_Status_Customize, resources.GetString("Tab_Status_Customize.ToolTip"));
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this.Btn_Status_Custom_Set);
            this.errorProvider1.SetError(this.flowLayoutPanel2, resources.GetString("flowLayoutPanel2.Error"));
            this.errorProvider1.SetIconAlignment(this.flowLayoutPanel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("flowLayoutPanel2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.flowLayoutPanel2, ((int)(resources.GetObject("flowLayoutPanel2.IconPadding"))));
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.toolTip1.SetToolTip(this.flowLayoutPanel2, resources.GetString("flowLayoutPanel2.ToolTip"));
            // 
            // Btn_Status_Custom_Set
            // 
            resources.ApplyResources(this.Btn_Status_Custom_Set, "Btn_Status_Custom_Set");
            this.Btn_Status_Custom_Set.BackColor = System.Drawing.Color.White;
            this.Btn_Status_Custom_Set.BackgroundImage = global::GoTool_2.Properties.Resources.setting;
            this.errorProvider1.SetError(this.Btn_Status_Custom_Set, resources.GetString("Btn_Status_Custom_Set.Error"));
            this.errorProvider1.SetIconAlignment(this.Btn_Status_Custom_Set, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Btn_Status_Custom_Set.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Btn_Status_Custom_Set, ((int)(resources.GetObject("Btn_Status_Custom_Set.IconPadding"))));
            this.Btn_Status_Custom_Set.Name = "Btn_Status_Custom_Set";
            this.toolTip1.SetToolTip(this.Btn_Status_Custom_Set, resources.GetString("Btn_Status_Custom_Set.ToolTip"));
            this.Btn_Status_Custom_Set.UseVisualStyleBackColor = false;
            this.Btn_Status_Custom_Set.Click += new System.EventHandler(this.Btn_Status_Custom_Set_Click);
            // 
            // Tab_Status_FromFile
            // 
            resources.ApplyResources(this.Tab_Status_FromFile, "Tab_Status_FromFile");
            this.Tab_Status_FromFile.Controls.Add(this.Grid_Status_CommandFile);
            this.Tab_Status_FromFile.Controls.Add(this.panel2);
            this.Tab_Status_FromFile.Name = "Tab_Status_FromFile";
            this.toolTip1.SetToolTip(this.Tab_Status_FromFile, resources.GetString("Tab_Status_FromFile.ToolTip"));
            this.Tab_Status_FromFile.UseVisualStyleBackColor = true;
            // 
            // Grid_Status_CommandFile
            // 
            resources.ApplyResources(this.Grid_Status_CommandFile, "Grid_Status_CommandFile");
            this.Grid_Status_CommandFile.AllowUserToAddRows = false;
            this.Grid_Status_CommandFile.AllowUserToDeleteRows = false;
            this.Grid_Status_CommandFile.AllowUserToResizeRows = false;
            this.Grid_Status_CommandFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid_Status_CommandFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Status_Checked,
            this.Col_Status_FileName,
            this.Col_Status_FilePath,
            this.Col_Status_Size});
            this.errorProvider1.SetError(this.Grid_Status_CommandFile, resources.GetString("Grid_Status_CommandFile.Error"));
            this.errorProvider1.SetIconAlignment(this.Grid_Status_CommandFile, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Grid_Status_CommandFile.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Grid_Status_CommandFile, ((int)(resources.GetObject("Grid_Status_CommandFile.IconPadding"))));
            this.Grid_Status_CommandFile.Name = "Grid_Status_CommandFile";
            this.Grid_Status_CommandFile.ReadOnly = true;
            this.Grid_Status_CommandFile.RowHeadersVisible = false;
            this.Grid_Status_CommandFile.RowTemplate.Height = 24;
            this.Grid_Status_CommandFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.toolTip1.SetToolTip(this.Grid_Status_CommandFile, resources.GetString("Grid_Status_CommandFile.ToolTip"));
            this.Grid_Status_CommandFile.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CommandFileGrid_CellClick);
            // 
            // Col_Status_Checked
            // 
            resources.ApplyResources(this.Col_Status_Checked, "Col_Status_Checked");
            this.Col_Status_Checked.Name = "Col_Status_Checked";
            this.Col_Status_Checked.ReadOnly = true;
            // 
            // Col_Status_FileName
            // 
            this.Col_Status_FileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Col_Status_FileName, "Col_Status_FileName");
            this.Col_Status_FileName.Name = "Col_Status_FileName";
            this.Col_Status_FileName.ReadOnly = true;
            this.Col_Status_FileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
        #endregion
    }
}

/*
 * Finds and opens a USB printer, keeps the connection and debug-log state in property setters that
 * also update the menu strips, and prepares the form's language, start tab and first UI values.
 * The constructor builds and trims the controls, loads settings and the UI culture, then creates
 * the resource manager and an empty PrintJob. When the form is shown, it connects the first
 * recognised USB printer, fills default values and reads data for the selected tab; if no printer
 * is connected, it opens the printer menu. Device-change messages run the same USB check again.
 * The connected setter owns the shared printJob: on disconnect it closes printJob and replaces it,
 * and on connect it clears the per-tab read flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Concurrent;
using DeviceCtrl;
using QLabelSDK;
using QLabelSDK.Component;

namespace GoTool_2
{
    public partial class ConfigPage : Form
    {
        #region Properties and device-change message codes

        /// <summary>
        /// Acts only when the value changes, so setting the current value again has no side
        /// effects. The backing field is written last, so the getter still returns true while the
        /// disconnect branch runs. Disconnecting resets the menu, version, logging and job;
        /// connecting only clears the read flags and recolours the menu.
        /// </summary>
        public bool bPrinterConnected
        {
            get
            {
                return _bPrinterConnected;
            }
            set
            {
                if (_bPrinterConnected != value)
                {
                    if (!value)
                    {
                        // The resource key is the menu item's name plus ".Text", which holds the
                        // item's designed caption. If the key is missing or empty, the caption
                        // that showed the old printer stays.
                        string strDisconnectedText = rm.GetString(printerToolStripMenuItem.Name + ".Text");
                        if (!string.IsNullOrEmpty(strDisconnectedText))
                            SetMenuText(printerToolStripMenuItem, strDisconnectedText); // reset its name

                        // printerVersion is static, so it is reset here and nothing keeps the
                        // disconnected printer's version.
                        printerVersion = 0;

                        // Debug logging is turned off on disconnect. The bDebugLogMode setter
                        // sends ~S,DUMP0 through the still-open printJob, so this has to come
                        // before closeport() and before the connected flag is cleared.
                        bDebugLogMode = false;

                        // The new PrintJob has default settings, so the old printer's
                        // communication type, USB name, model and DPI are all dropped.
                        // ConnectFirstUSBPrinter sets them again on the next connect.
                        printJob.closeport();
                        printJob = new PrintJob();
                        // Gold marks the disconnected state; the connect branch restores the
                        // language menu's colour.
                        SetMenuBColor(printerToolStripMenuItem, Color.Gold);
                        BInfo = "";

                        // Both status-strip captions are cleared through their setters, which also
                        // blank the menu items.
                        USBString = "";
                    }
                    else
                    {
                        // These flags are cleared only on connect, not on disconnect.
                        bReadBasic = false;
                        bReadPort = false;
                        bReadWifi = false;
                        bReadDownload = false;
                        SetMenuBColor(printerToolStripMenuItem, languageToolStripMenuItem.BackColor);
                    }
                    _bPrinterConnected = value;
                }
            }
        }

        /// <summary>
        /// Acts only on a change. Turning logging on starts the log and marks the menu item yellow.
        /// Turning it off sends ~S,DUMP0 to the printer, flushes the log and moves it to a new file
        /// name, then restores the normal colour.
        /// </summary>
        public bool bDebugLogMode
        {
            get
            {
                return _bDebugLogMode;
            }
            set
            {
                if (_bDebugLogMode != value)
                {
                    // The field is set before the branches so that the Checked line below reads
                    // the new value through the getter.
                    _bDebugLogMode = value;
                    if (_bDebugLogMode)
                    {
                        LogCtrl.Log.Init();
                        debugLogModeToolStripMenuItem.BackColor = Color.Yellow;
                    }
                    else
                    {
                        sendCmdWithoutResult("~S,DUMP0");
                        LogCtrl.Log.Flush();
                        LogCtrl.Log.ChangeFileName();
                        debugLogModeToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
                    }
                    debugLogModeToolStripMenuItem.Checked = bDebugLogMode;
                }
            }
        }

        /// <summary>
        /// Mirrors the USB display name into its menu-strip item. The control is written only when
        /// the text differs.
        /// </summary>
        public string USBString
        {
            get { return _usbString; }
            set
            {
                if (_usbString != value)
                {
                    _usbString = value;
                    usbStringtoolStripMenuItem.Text = _usbString;
                }
            }
        }

        /// <summary>
        /// Mirrors the printer information string into its menu-strip item, written only on a
        /// change. ConnectFirstUSBPrinter fills it from the printer's reply, and disconnect sets it
        /// back to "".
        /// </summary>
        public string BInfo
        {
            get { return _bInfo; }
            set
            {
                if (_bInfo != value)
                {
                    _bInfo = value;
                    BtoolStripMenuItem.Text = _bInfo;
                }
            }
        }

        /// <summary>
        /// Standard Windows device-change message and event codes. WndProc compares only the
        /// message code, so arrival, removal and any other device-change event all start a
        /// reconnect check.
        /// </summary>
        private const int WM_DEVICECHANGE = 537;
        private const int DBT_DEVICEARRIVAL = 32768;
        private const int DBT_DEVICEREMOVECOMPLETE = 32772;
        #endregion

        /// <summary>
        /// Replaced with a new instance on every disconnect. Read the field each time instead of
        /// keeping a reference to an earlier instance.
        /// </summary>
        public PrintJob printJob;

        private IDev mPrinter;

        private bool _bPrinterConnected;
        private string _usbString = "";
        private string _bInfo = "";

        /// <summary>
        /// Static and created in the constructor from this form's resources. The connected setter
        /// uses it to restore menu captions, so it must exist before the first disconnect.
        /// </summary>
        public static ResourceManager rm;

        #region Advance function
        private bool _bDebugLogMode;
        /// <summary>
        /// Set from the digit before the last '.' in the printer's information string when
        /// connecting. Reset to 0 on disconnect.
        /// </summary>
        public static int printerVersion = 0;
        #endregion

        #region Read data
        object ReadLock = new object();
        List<byte[]> ReadByteList = new List<byte[]>();

        object SendLock = new object();
        public List<byte[]> SendByteList = new List<byte[]>();
        
        List<byte[]> SavedByteDataList = new List<byte[]>();
        List<string> SavedStringDataList = new List<string>();

        #endregion

        Loading loading = new Loading();

        /// <summary>
        /// used for read data check.
        /// </summary>
        public SettingValue settingValue = new SettingValue();
        public Control control = new Control();

        private string m_AdvanceFuncPwd = "";

        private bool success = false;
        private bool bSendbyteSuccess = false;
        private bool bAdvanceFunc = false;

        private bool bDumpMode = false;
        private bool bAutoSensing = false;
        /// <summary>
        /// All three flags, plus bReadDownload, are set to false each time a connection is made.
        /// </summary>
        private bool bReadBasic = false, bReadPort = false, bReadWifi = false;

        public WifiModuleType WifiModule = WifiModuleType.NotSupported;
        private const int RSSI_LENGTH = 3;
        private const int MAC_LENGTH = 18;
        private const int SECURITY_LENGTH = 16; // 15 + 1
        private const int TYPE_LENGTH = 3;
        public bool m_bNewWiFiCmd = false;




        private bool bReadDownload = false;
        private bool bUSBDriveMode = false;

        List<CommandFile> commandFileList = new List<CommandFile>();
        List<CustomButton> customButtonList = new List<CustomButton>();
        /// <summary>
        /// Three dictionaries for printer files keyed by string (type, name, size); the three below
        /// hold the same data for the USB drive.
        /// </summary>
        ConcurrentDictionary<string, string> Hash_FileType = new ConcurrentDictionary<string, string>();
        ConcurrentDictionary<string, string> Hash_FileName = new ConcurrentDictionary<string, string>();
        ConcurrentDictionary<string, string> Hash_FileSize = new ConcurrentDictionary<string, string>();

        ConcurrentDictionary<string, string> Hash_USBFileType = new ConcurrentDictionary<string, string>();
        ConcurrentDictionary<string, string> Hash_USBFileName = new ConcurrentDictionary<string, string>();
        ConcurrentDictionary<string, string> Hash_USBFileSize = new ConcurrentDictionary<string, string>();

        QLabelSDK.Component.TreeViewPro tempPrinterTreeView = new QLabelSDK.Component.TreeViewPro();
        QLabelSDK.Component.TreeViewPro tempUSBTreeView = new QLabelSDK.Component.TreeViewPro();

        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage Tab_MainStatus;
        private System.Windows.Forms.TabPage Tab_MainBasicSetting;
        private System.Windows.Forms.TabPage Tab_MainDownloads;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.Button Btn_Status_ClearTerminal;
        private System.Windows.Forms.Panel Pnl_Terminal;
        private System.Windows.Forms.Panel Pnl_StatusButtons;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button Btn_Status_GetConfig;
        private System.Windows.Forms.Button Btn_Status_AutoCalibration;
        private System.Windows.Forms.Button Btn_Status_TPHMileage;
        private System.Windows.Forms.Button Btn_Status_ReflectiveSensing;
        private System.Windows.Forms.Button Btn_Status_SeeThroughSensing;
        private System.Windows.Forms.Button Btn_Status_BuzzerTest;
        private System.Windows.Forms.Button Btn_Status_CommuniTest;
        private System.Windows.Forms.Button Btn_Status_CutterTest;
        private System.Windows.Forms.Button Btn_Status_PrinterStatus;
        private System.Windows.Forms.Button Btn_Status_DumpMode;
        private System.Windows.Forms.Button Btn_Status_FactoryDefault;
        private System.Windows.Forms.Button Btn_Basic_Set;
        private System.Windows.Forms.Button Btn_Basic_Get;
        private System.Windows.Forms.TabPage Tab_MainPortSetting;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label Lbl_Basic_DPI;
        private System.Windows.Forms.Label Lbl_Basic_CodepageSetting;
        private System.Windows.Forms.Label Lbl_Basic_HorizontalOffset;
        private System.Windows.Forms.TextBox Tb_Basic_Model;
        private System.Windows.Forms.TextBox Tb_Basic_DPI;
        private System.Windows.Forms.Label Lbl_Basic_VerticalOffset;
        private System.Windows.Forms.Label Lbl_Basic_LCDLanguage;
        private System.Windows.Forms.Label Lbl_Basic_Stripper;
        private System.Windows.Forms.Label Lbl_Basic_KeyboardSetting;
        private System.Windows.Forms.Label Lbl_Basic_LabelperCut;
        private System.Windows.Forms.Label Lbl_Basic_Buzzer;
        private System.Windows.Forms.Label Lbl_Basic_PrintingMode;
        private System.Windows.Forms.Label Lbl_Basic_TearoffPosition;
        private System.Windows.Forms.Label Lbl_Basic_AutoSensorMode;
        private System.Windows.Forms.Label Lbl_Basic_SmartBackfeed;
        private System.Windows.Forms.Label Lbl_Basic_TopofForm;
        private System.Windows.Forms.Label Lbl_Basic_PLSimulation;
        private System.Windows.Forms.Label Lbl_Basic_PrinterModel;
        private System.Windows.Forms.Label Lbl_Basic_Darkness;
        private System.Windows.Forms.Label Lbl_Basic_Speed;
        private System.Windows.Forms.ComboBox CBO_Basic_Stripper;
        private System.Windows.Forms.ComboBox CBO_Basic_PrintingMode;
        private System.Windows.Forms.ComboBox CBO_Basic_AutoSensorMode;
        private System.Windows.Forms.ComboBox CBO_Basic_CodepageSetup;
        private System.Windows.Forms.ComboBox CBO_Basic_LCDLanguage;
        private System.Windows.Forms.ComboBox CBO_Basic_KeyboardSetting;
        private System.Windows.Forms.ComboBox CBO_Basic_Buzzer;
        private System.Windows.Forms.ComboBox CBO_Basic_SmartBackfeed;
        private System.Windows.Forms.ComboBox CBO_Basic_PLSimulation;
        private System.Windows.Forms.NumericUpDown NUM_Basic_LabelPerCut;
        private System.Windows.Forms.NumericUpDown NUM_Basic_TearOffPos;
        private System.Windows.Forms.NumericUpDown NUM_Basic_HorizontalOffset;
        private System.Windows.Forms.NumericUpDown NUM_Basic_VerticalOffset;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker DTP_Basic_RTCDate;
        private System.Windows.Forms.RadioButton Rb_Basic_RTCbyUser;
        private System.Windows.Forms.RadioButton Rb_Basic_RTCbyPC;
        private System.Windows.Forms.CheckBox Chk_Basic_RTC;
        private System.Windows.Forms.DateTimePicker DTP_Basic_RTCTime;
        private System.Windows.Forms.Panel Pnl_Basic_RTCSetting;
        private System.Windows.Forms.GroupBox GB_Port_COMPort;
        private System.Windows.Forms.GroupBox GB_Port_BluetoothClassic;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label Lbl_Port_Baudrate;
        private System.Windows.Forms.Label Lbl_Port_Parity;
        private System.Windows.Forms.Label Lbl_Port_DataBits;
        private System.Windows.Forms.Label Lbl_Port_StopBits;
        private System.Windows.Forms.ComboBox Cbo_Port_Baudrate;
        private System.Windows.Forms.ComboBox Cbo_Port_Parity;
        private System.Windows.Forms.ComboBox Cbo_Port_DataBits;
        private System.Windows.Forms.ComboBox Cbo_Port_StopBits;
        private System.Windows.Forms.Label Lbl_Port_BTName;
        private System.Windows.Forms.CheckBox Chk_Port_BTPinCode;
        private System.Windows.Forms.TextBox Tb_Port_BTName;
        private System.Windows.Forms.TextBox Tb_Port_BTPinCode;
        private System.Windows.Forms.Button Btn_Port_Set;
        private System.Windows.Forms.Button Btn_Port_Get;
        private System.Windows.Forms.TabControl TabC_Port_Setting;
        private System.Windows.Forms.TabPage Tab_LanIP;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label Lbl_Port_AliasName;
        private System.Windows.Forms.Label Lbl_Port_Port;
        private System.Windows.Forms.Label Lbl_Port_DefaultGateway;
        private System.Windows.Forms.RadioButton Rb_Port_IPbyDHCP;
        private System.Windows.Forms.RadioButton Rb_Port_IPbyStatic;
        private System.Windows.Forms.Label Lbl_Port_IPAddress;
        private System.Windows.Forms.Label Lbl_Port_SubnetMask;
        private System.Windows.Forms.Label Lbl_Port_DNSIP;
        private System.Windows.Forms.Label Lbl_Port_DNSName;
        private System.Windows.Forms.TextBox Tb_Port_AliasName;
        private System.Windows.Forms.TextBox Tb_Port_Port;
        private System.Windows.Forms.TableLayoutPanel Table_Port_StaticIP;
        private System.Windows.Forms.TextBox Tb_Port_DefaultGateway;
        private System.Windows.Forms.TextBox Tb_Port_IPAddress;
        private System.Windows.Forms.TextBox Tb_Port_SubnetMask;
        private System.Windows.Forms.TextBox Tb_Port_DNSIP;
        private System.Windows.Forms.TextBox Tb_Port_DNSName;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.TextBox textBox24;
        private System.Windows.Forms.TextBox textBox25;
        private System.Windows.Forms.Button Btn_Status_RestartPrinter;
        private System.Windows.Forms.Button Btn_Download_DownloadFile;
        private QLabelSDK.Component.TreeViewPro TreeView_Download_FileList;
        private System.Windows.Forms.Button Btn_Download_Delete;
        private System.Windows.Forms.Button Btn_Download_Refresh;
        private System.Windows.Forms.TextBox Tb_Status_Command;
        private System.Windows.Forms.Button Btn_Status_SendFile;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.NumericUpDown NUM_Basic_Darkness;
        private System.Windows.Forms.NumericUpDown NUM_Basic_Speed;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Type_StationMode;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Type_AdHoc;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Type_APMode;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button Btn_GetPrinterStatus;
        private System.Windows.Forms.TextBox Tb_PrinterStatus;
        private System.Windows.Forms.TabPage Tab_MainWifiSetting;
        private System.Windows.Forms.Button Btn_Wifi_SearchAP;
        private System.Windows.Forms.Label Lbl_Wifi_ModuleMode;
        private System.Windows.Forms.Label Lbl_Wifi_ModuleType;
        private QLabelSDK.Component.ComboBoxPro Cbo_Wifi_OperatingType;
        private System.Windows.Forms.TextBox Tb_Wifi_WiFiModuleType;
        private System.Windows.Forms.Button Btn_Wifi_Advanced;
        private System.Windows.Forms.Button Btn_Wifi_Refresh;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button Btn_Wifi_ActiveOperatingSetToPrinter;
        private System.ComponentModel.BackgroundWorker BackgroundWorker_SendByte;
        private System.Windows.Forms.Button Btn_Download_DeleteAll;
        private System.Windows.Forms.DataGridView Grid_Download_Column;
        private System.ComponentModel.BackgroundWorker BackgroundWorker_SendRead;
        private System.ComponentModel.BackgroundWorker BackgroundWorker_StatusCheck;
        private System.ComponentModel.BackgroundWorker BackgroundWorker_SendRead_NoCheck;
        private System.Windows.Forms.ToolStripMenuItem printerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chineseTraditionalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tPHToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sensorToolToolStripMenuItem;
        private System.Windows.Forms.TextBox Tb_Status_Terminal;
        private System.Windows.Forms.TabPage Tab_COMPort;
        private System.Windows.Forms.TabPage Tab_BT;
        private System.Windows.Forms.ComboBox Cbo_Basic_TopOfForm;
        private System.Windows.Forms.TabControl TabC_Status_Functions;
        private System.Windows.Forms.TabPage Tab_Status_BasicCommands;
        private System.Windows.Forms.TabPage Tab_Status_Customize;
        private System.Windows.Forms.TabPage Tab_Status_FromFile;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button Btn_Status_Custom_Set;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView Grid_Status_CommandFile;
        private System.Windows.Forms.Button Btn_Status_RemoveFile;
        private System.Windows.Forms.Button Btn_Status_AddFile;
        private System.Windows.Forms.Button Btn_Status_SendCommand;
        private System.Windows.Forms.ToolStripMenuItem advancedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugLogModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Panel Pnl_Status_SendCommand;
        private System.Windows.Forms.Button Btn_Status_CommandPrompt;
        private System.Windows.Forms.TabPage Tab_MainUpdate;
        private System.Windows.Forms.TabPage Tab_Lan8021X;
        private System.Windows.Forms.FlowLayoutPanel FlowPnl_8021X;
        private System.Windows.Forms.Panel Pnl_Portx_Auth;
        private System.Windows.Forms.Label Lbl_Auth;
        private QLabelSDK.Component.ComboBoxPro Cbo_Portx_Auth;
        private System.Windows.Forms.Panel Pnl_Portx_TLS;
        private System.Windows.Forms.Label Lbl_TLS;
        private QLabelSDK.Component.ComboBoxPro Cbo_Portx_TLS;
        private System.Windows.Forms.Panel Pnl_Portx_Inner;
        private System.Windows.Forms.Label Lbl_Inner;
        private QLabelSDK.Component.ComboBoxPro Cbo_Portx_Inner;
        private System.Windows.Forms.Panel Pnl_Portx_Identity;
        private System.Windows.Forms.TextBox Txt_Portx_Identity;
        private System.Windows.Forms.Label Lbl_Identity;
        private System.Windows.Forms.Panel Pnl_Portx_UserName;
        private System.Windows.Forms.TextBox Txt_Portx_UserName;
        private System.Windows.Forms.Label Lbl_UserName;
        private System.Windows.Forms.Panel Pnl_Portx_UserPwd;
        private System.Windows.Forms.TextBox Txt_Portx_UserPwd;
        private System.Windows.Forms.Label Lbl_UserPwd;
        private System.Windows.Forms.Panel Pnl_Portx_CA;
        private System.Windows.Forms.Button Btn_Portx_CA_Del;
        private System.Windows.Forms.Button Btn_Portx_CA;
        private System.Windows.Forms.TextBox Txt_Portx_CA;
        private System.Windows.Forms.Label Lbl_CA;
        private System.Windows.Forms.Panel Pnl_Portx_UserCert;
        private System.Windows.Forms.Button Btn_Portx_UserCert_Del;
        private System.Windows.Forms.Button Btn_Portx_UserCert;
        private System.Windows.Forms.TextBox Txt_Portx_UserCert;
        private System.Windows.Forms.Label Lbl_UserCert;
        private System.Windows.Forms.Panel Pnl_Portx_PrivateKey;
        private System.Windows.Forms.Button Btn_Portx_PrivateKey_Del;
        private System.Windows.Forms.Button Btn_Portx_PrivateKey;
        private System.Windows.Forms.TextBox Txt_Portx_PrivateKey;
        private System.Windows.Forms.Label Lbl_PrivateKey;
        private System.Windows.Forms.Panel Pnl_Portx_PrivateKeyPwd;
        private System.Windows.Forms.TextBox Txt_Portx_PrivateKeyPwd;
        private System.Windows.Forms.Label Lbl_PrivateKeyPwd;
        private System.Windows.Forms.Button Btn_Status_SendFile0;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox Tb_Update_FirmwarePath;
        private System.Windows.Forms.Button Btn_Update_SelectFirmware;
        private System.Windows.Forms.GroupBox Group_Update_Firmware;
        private System.Windows.Forms.Button Btn_Update_SendFirmware;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.NumericUpDown NUM_Basic_PaperHeight;
        private System.Windows.Forms.NumericUpDown NUM_Basic_PaperWidth;
        private System.Windows.Forms.Label Lbl_Basic_PaperSize;
        private System.Windows.Forms.Label Lbl_Basic_PaperType;
        private System.Windows.Forms.ComboBox CBO_Basic_PaperType;
        private System.Windows.Forms.ToolStripMenuItem chineseSimplifyToolStripMenuItem;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Col_Status_Checked;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Status_FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Status_FilePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Status_Size;
        private QLabelSDK.Component.ComboItemPro Item_Port_Auth_None;
        private QLabelSDK.Component.ComboItemPro Item_Port_Auth_PEAP;
        private QLabelSDK.Component.ComboItemPro Item_Port_Auth_TTLS;
        private QLabelSDK.Component.ComboItemPro Item_Port_Auth_TLS;
        private QLabelSDK.Component.ComboItemPro Item_Port_TLS_10;
        private QLabelSDK.Component.ComboItemPro Item_Port_TLS_12;
        private QLabelSDK.Component.ComboItemPro Item_Port_TLS_13;
        private QLabelSDK.Component.ComboItemPro Item_Port_Inner_Pap;
        private QLabelSDK.Component.ComboItemPro Item_Port_Inner_Chap;
        private QLabelSDK.Component.ComboItemPro Item_Port_Inner_MSChap;
        private QLabelSDK.Component.ComboItemPro Item_Port_Inner_MSChapV2;
        private System.Windows.Forms.DataGridView Grid_Wifi_APList;
        private System.Windows.Forms.ImageList imageList_Wifi_SignalStrength;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.ToolStripMenuItem usbStringtoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BtoolStripMenuItem;
        private System.Windows.Forms.Button Btn_Status_CancelError;
        private System.Windows.Forms.Button Btn_Status_Reprint;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton Rb_Download_USBFile;
        private System.Windows.Forms.RadioButton Rb_Download_PrinterFile;
        private System.Windows.Forms.Panel Pnl_Download_USBDrivePath;
        private System.Windows.Forms.Button Btn_Download_USBDrivePath;
        private System.Windows.Forms.TextBox Tb_Download_USBDrivePath;
        private System.Windows.Forms.ToolStripMenuItem DLModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem russianToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_FileSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Wifi_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Wifi_SSID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Wifi_Security;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Wifi_MacAddress;
        private System.Windows.Forms.DataGridViewImageColumn Col_Wifi_SignalStrength;
        private System.Windows.Forms.ToolStripMenuItem lOCKCMDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setupAutoSensingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem whenTurnOnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem whenCoverClosedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem whenOnOrClosedToolStripMenuItem;
        #endregion

        /// <summary>
        /// Worked out from the current printJob each time it is read: 512 for COM or COM1, 1024 for
        /// every other communication type. Because the setter is empty, assigning a value has no
        /// effect. After a disconnect the fresh PrintJob's default type decides the value.
        /// </summary>
        private int SendData_Max
        {
            get 
            {
                if (printJob.CommunicationType == CommunicationType.COM || printJob.CommunicationType == CommunicationType.COM1)
                {
                    return 512;
                }
                else
                {
                    return 1024;
                }
            }
            set
            {
            }
        }

        #region LoadData&InitialValue
        /// <summary>
        /// InitializeComponent runs first so the controls exist. The update tab and three menu
        /// items are removed before the saved start tab is applied, so saved tab indexes count only
        /// the tabs that remain. The UI culture is set before rm is created and SetLanguageText
        /// runs, so captions come out in the chosen language. printJob is created before the start
        /// tab is selected, because selecting a tab reads from the printer.
        /// </summary>
        public ConfigPage()
        {
            InitializeComponent();

            this.Icon = GoTool_2.Properties.Resources.icon;

            // The removed tab and menu items stay referenced by their fields but are no longer
            // displayed.
            this.tabControl1.TabPages.Remove(Tab_MainUpdate);
            this.toolsToolStripMenuItem.DropDownItems.Remove(this.sensorToolToolStripMenuItem);
            this.toolsToolStripMenuItem.DropDownItems.Remove(this.lOCKCMDToolStripMenuItem);
            this.advancedToolStripMenuItem.DropDownItems.Remove(this.DLModeToolStripMenuItem);

            LoadSetting_File();

            this.Text += " V" + this.ProductVersion;

            //setup language
            CommonUtils.LoadLanguageFromFile();
            // A LanguageID of -1 means no language was saved. A saved ID indexes the language
            // menu's drop-down items directly, so the item order must match the LangID values and
            // each item there must be a ToolStripMenuItem.
            if (CommonUtils.LanguageID != -1)
            {
                ((ToolStripMenuItem)this.languageToolStripMenuItem.DropDownItems[CommonUtils.LanguageID]).Checked = true;
                Thread.CurrentThread.CurrentUICulture = (System.Globalization.CultureInfo)CommonUtils.LangHash[(LangID)CommonUtils.LanguageID];
            }
            else
            {
                // Looks for the LangHash entry whose culture equals the current UI culture, then
                // saves that ID and ticks its menu item. If no entry matches, nothing is ticked
                // and LanguageID stays -1.
                foreach (System.Collections.DictionaryEntry entry in CommonUtils.LangHash)
                {
                    if (entry.Value.Equals(Thread.CurrentThread.CurrentUICulture))
                    {
                        // The key is converted to its string name, parsed back to LangID and then
                        // cast to int, so the key's name must be a LangID member.
                        CommonUtils.LanguageID = (int)System.Enum.Parse(typeof(LangID), entry.Key.ToString());
                        CommonUtils.SaveLanguageToFile();
                        ((ToolStripMenuItem)this.languageToolStripMenuItem.DropDownItems[CommonUtils.LanguageID]).Checked = true;
                        break;
                    }
                }
            }

            rm = new System.Resources.ResourceManager(typeof(ConfigPage));
            // Uses rm, so rm has to be created before this call.
            SetLanguageText();

            printJob = new PrintJob();

            // The returned index is not used here. Setting SelectedIndex does the work.
            LoadStartTabFromFile();
            
        }

        /// <summary>
        /// Order matters: connect first, so InitialUIValue and the read for the selected tab run
        /// against the new printJob. If no printer was found, the printer menu item is clicked in
        /// code, exactly as if the user had clicked it.
        /// </summary>
        private void ConfigPage_Shown(object sender, EventArgs e)
        {
            ConnectFirstUSBPrinter();
            InitialUIValue();
            GetDataFromPrinter(tabControl1.SelectedIndex);

            if (!bPrinterConnected)
            {
                printerToolStripMenuItem.PerformClick();
            }

        }
        /// <summary>
        /// If a USB printer is already connected and the same device name and model are still
        /// listed, it returns and keeps the connection. If the current connection is not USB, it
        /// returns without change. Otherwise it connects the first device whose entry contains
        /// VID_195F and whose display name gives a known model, then queries it for information,
        /// DPI and model. A null list, no recognised model, or any exception leaves the form
        /// disconnected.
        /// </summary>
        private void ConnectFirstUSBPrinter()
        {
            try
            {
                List<string> strUsbList = DeviceCtrl.PrinterControl.GetUsbPrinter(); // check if theres any printer device connected
                if (strUsbList != null)
                {
                    if (bPrinterConnected) // already connected
                    {
                        if (printJob.CommunicationType == CommunicationType.USB)
                        {
                            foreach (string UsbStr in strUsbList)
                            {
                                // Only entries with this USB vendor ID substring in their device
                                // string are considered.
                                if (UsbStr.Contains("VID_195F"))
                                {
                                    string strDispName = DeviceCtrl.PrinterControl.UsbStrHash_To_Disp[UsbStr].ToString();
                                    int Dpi;
                                    string strModel = CommonUtils.FindPrinterModel(strDispName, out Dpi);
                                    // The connection is kept only if both the USB name and the
                                    // model match. A listed device that differs does not end the
                                    // loop, and the full scan below runs after it.
                                    if (!string.IsNullOrEmpty(strModel) && printJob.USBName == UsbStr && printJob.PrinterModel == strModel)
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                        else
                            return;
                    }
                    // If the previously connected USB printer is gone, this scan may connect a
                    // different one. If none qualifies, the code falls through to the disconnect
                    // at the end.
                    foreach (string UsbStr in strUsbList)
                    {
                        if (UsbStr.Contains("VID_195F"))
                        {
                            string strDispName = DeviceCtrl.PrinterControl.UsbStrHash_To_Disp[UsbStr].ToString();
                            // Set before the model check. If no model is recognised and the form
                            // was already disconnected, the final false assignment changes
                            // nothing, so the menu keeps showing this display name.
                            this.USBString = strDispName;
                            int Dpi;
                            string strModel = CommonUtils.FindPrinterModel(strDispName, out Dpi);
                            if (!string.IsNullOrEmpty(strModel))
                            {
                                // The connected flag is set before any command is sent. Its setter
                                // clears the bRead* flags, so every tab reads its data again from
                                // the new printer; a printer connected before is let go first.
                                bPrinterConnected = false;
                                bPrinterConnected = true;
                                printJob.CommunicationType = CommunicationType.USB;
                                printJob.USBName = UsbStr;
                                printJob.PrinterModel = strModel;
                                printJob.Dpi = Dpi;
                                // The reply is split on CRLF with empty entries kept, and the
                                // second line is taken as the information string. If the reply has
                                // fewer than two lines, or that line has fewer than six
                                // characters, an exception is thrown and caught. In that case the
                                // final assignment disconnects, closing the port that was just set
                                // up.
                                string[] results = sendCmdAndGetResult("\r\n~B\r\n~~INTERNALCOMMANDM5,24", 2.5, false).Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                string bInfo = results[1].Remove(0, 6);
                                this.BInfo = bInfo;
                                this.printerToolStripMenuItem.Text = bInfo + " [" + printJob.CommunicationType.ToString() + "] ";
                                // Takes the single character just before the last '.'. For
                                // example, in "X 1.05" the last '.' is at index 3, so index 2
                                // gives '1' and printerVersion becomes 1. A string with no '.'
                                // gives index -2, and a non-digit fails conversion; both throw and
                                // end disconnected.
                                printerVersion = System.Convert.ToInt32(bInfo[bInfo.LastIndexOf('.') - 1].ToString());

                                // Looks at every reply line, so a later match replaces an earlier
                                // one.
                                foreach (string item in results)
                                {
                                    if (item.Contains("EEPROM[24]="))
                                    {
                                        // The text after "EEPROM[24]=" is looked up in PrinterDPI.
                                        // If that key is missing, TryGetValue leaves nDpi at 0,
                                        // and Dpi becomes 0 instead of the value from
                                        // FindPrinterModel.
                                        string strDpi = item.Replace("EEPROM[24]=", "");
                                        int nDpi;
                                        CommonUtils.PrinterDPI.TryGetValue(strDpi, out nDpi);
                                        printJob.Dpi = nDpi;
                                    }
                                    else if (item.Contains("F/W"))
                                    {
                                        // Drops the first six characters, then cuts at the last
                                        // space. For example, "ABC 1.0" left after the prefix
                                        // becomes "ABC". With no space, LastIndexOf returns -1 and
                                        // Remove throws, which ends disconnected.
                                        string strModelName = item.Remove(0, 6);
                                        int offIndex = strModelName.LastIndexOf(' ');
                                        printJob.PrinterModel = strModelName.Remove(offIndex);
                                    }
                                }
                                // Returning here skips the disconnect below, so the first
                                // recognised device wins.
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Reached on a null list, when no device is recognised, or after an exception. If a
            // connect had already been started, the setter sees the change to false and runs the
            // full disconnect.
            bPrinterConnected = false;
        }
        /// <summary>
        /// The base handler runs first so normal message processing is unchanged. The check runs
        /// only while the form contains focus, so a device plugged in while another window is
        /// active is not seen until the next device-change message arrives with the form focused.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_DEVICECHANGE)
            {
                if (this.ContainsFocus)
                    ConnectFirstUSBPrinter();
            }
        }
        /// <summary>
        /// Initial some UI value. Which may be called when change language.
        /// </summary>
        private void InitialUIValue()
        {
            // status
            SetText(this.Tb_PrinterStatus, "00" + "\r\n" + "Ready");
            // Gives the status box the same background as its button, next to the default "00" /
            // "Ready" text, before each tab's own defaults are set.
            SetBkColor(this.Tb_PrinterStatus, this.Btn_GetPrinterStatus.BackColor);

            InitialStatusValue();

            InitialBasicSettingValue();

            InitialPortSettingValue();

            InitialWifiSettingValue();

            InitialDownloadValue();
        }
        /// <summary>
        /// Stores the selected tab index under the StartTab key in the Main section of the setup
        /// INI file, for LoadStartTabFromFile to read on the next start.
        /// </summary>
        private void SaveStartTabToFile()
        {
            clsIniFile ini = new clsIniFile(CommonUtils.DefaultSetupFile);
            string sect = "Main";
            ini.WriteString(sect, "StartTab", this.tabControl1.SelectedIndex.ToString());
        }
        /// <summary>
        /// A missing or non-numeric StartTab value gives 0, the first tab that remains after the
        /// constructor's removals.
        /// </summary>
        private int LoadStartTabFromFile()
        {
            clsIniFile ini = new clsIniFile(CommonUtils.DefaultSetupFile);
            string sect = "Main";
            int nTab;
            if (!int.TryParse(ini.ReadString(sect, "StartTab", ""), out nTab))
                nTab = 0;
            tabControl1.SelectedIndex = nTab; // this will trigger GetDataFromPrinter() as well
            return nTab;
        }
        /// <summary>
        /// Creates the XML folder if needed, then writes the whole command-file list, replacing any
        /// earlier file because of FileMode.Create. The path is joined by plain concatenation, so
        /// XmlFolderpath must end with a directory separator.
        /// </summary>
        private void SaveCommandFileListToFile()
        {
            if (!Directory.Exists(CommonUtils.XmlFolderpath))
                Directory.CreateDirectory(CommonUtils.XmlFolderpath);
            XmlSerializer serializer = new XmlSerializer(typeof(List<CommandFile>));
            using (FileStream stream = new FileStream(CommonUtils.XmlFolderpath + "commandFiles.xml", FileMode.Create))
            {
                serializer.Serialize(stream, commandFileList);
            }
        }
        #endregion
    }
}

namespace GoTool_2
{
    partial class WifiAdvancedSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WifiAdvancedSetting));
            this.TabC_Wifi = new System.Windows.Forms.TabControl();
            this.Tab_Wifi_Basic = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.Tb_Wifi_Alias = new System.Windows.Forms.TextBox();
            this.Lbl_AliasName = new System.Windows.Forms.Label();
            this.Lbl_Port = new System.Windows.Forms.Label();
            this.Lbl_SSID = new System.Windows.Forms.Label();
            this.Lbl_OperatingMode = new System.Windows.Forms.Label();
            this.Tb_Wifi_SSID = new System.Windows.Forms.TextBox();
            this.Cbo_Wifi_Type = new QLabelSDK.Component.ComboBoxPro();
            this.Item_Wifi_Type_StationMode = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Type_AdHoc = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Type_APMode = new QLabelSDK.Component.ComboItemPro();
            this.Num_Wifi_Port = new System.Windows.Forms.NumericUpDown();
            this.Table_Wifi_StaticIP = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_DefaultGateway = new System.Windows.Forms.Label();
            this.Tb_Wifi_IP = new System.Windows.Forms.TextBox();
            this.Tb_Wifi_SubnetMask = new System.Windows.Forms.TextBox();
            this.Tb_Wifi_DefaultGateway = new System.Windows.Forms.TextBox();
            this.Lbl_IPAddress = new System.Windows.Forms.Label();
            this.Lbl_SubnetMask = new System.Windows.Forms.Label();
            this.Rb_Wifi_IPbyStatic = new System.Windows.Forms.RadioButton();
            this.Rb_Wifi_IPbyDHCP = new System.Windows.Forms.RadioButton();
            this.Btn_Wifi_ResetModule = new System.Windows.Forms.Button();
            this.Tab_Wifi_Security = new System.Windows.Forms.TabPage();
            this.Grp_Wifi_Encryption = new System.Windows.Forms.FlowLayoutPanel();
            this.Pnl_Wifi_Security = new System.Windows.Forms.Panel();
            this.Cbo_Wifi_Security = new QLabelSDK.Component.ComboBoxPro();
            this.Item_Wifi_Security_None = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Security_WEP = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Security_WPA = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Security_WPA2 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Security_MIX = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Security_WPAx = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Security_WPA2x = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Security_WEPx = new QLabelSDK.Component.ComboItemPro();
            this.Lbl_Security = new System.Windows.Forms.Label();
            this.Pnl_Wifi_Authentication = new System.Windows.Forms.Panel();
            this.Cbo_Wifi_Authentication = new QLabelSDK.Component.ComboBoxPro();
            this.Item_Wifi_Authentication_Open = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Authentication_Shared = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Authentication_Auto = new QLabelSDK.Component.ComboItemPro();
            this.Lbl_Authentication = new System.Windows.Forms.Label();
            this.Pnl_Wifi_DefaultKey = new System.Windows.Forms.Panel();
            this.Cbo_Wifi_DefaultKey = new QLabelSDK.Component.ComboBoxPro();
            this.Item_Wifi_DefaultKey1 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_DefaultKey2 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_DefaultKey3 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_DefaultKey4 = new QLabelSDK.Component.ComboItemPro();
            this.Lbl_DefaultKey = new System.Windows.Forms.Label();
            this.Pnl_Wifi_WepKey1 = new System.Windows.Forms.Panel();
            this.Cbo_Wifi_WepInputType1 = new QLabelSDK.Component.ComboBoxPro();
            this.Item_Wifi_WepInputType11 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_WepInputType12 = new QLabelSDK.Component.ComboItemPro();
            this.Tb_Wifi_WepKey1 = new System.Windows.Forms.TextBox();
            this.Cbo_Wifi_WepKeybits1 = new QLabelSDK.Component.ComboBoxPro();
            this.Item_Wifi_WepKey11 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_WepKey12 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_WepKey13 = new QLabelSDK.Component.ComboItemPro();
            this.Lbl_WEPKey1 = new System.Windows.Forms.Label();
            this.Pnl_Wifi_WepKey2 = new System.Windows.Forms.Panel();
            this.Cbo_Wifi_WepInputType2 = new QLabelSDK.Component.ComboBoxPro();
            this.Item_Wifi_WepInputType21 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_WepInputType22 = new QLabelSDK.Component.ComboItemPro();
            this.Tb_Wifi_WepKey2 = new System.Windows.Forms.TextBox();
            this.Cbo_Wifi_WepKeybits2 = new QLabelSDK.Component.ComboBoxPro();
            this.Item_Wifi_WepKey21 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_WepKey22 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_WepKey23 = new QLabelSDK.Component.ComboItemPro();
            this.Lbl_WEPKey2 = new System.Windows.Forms.Label();
            this.Pnl_Wifi_WepKey3 = new System.Windows.Forms.Panel();
            this.Cbo_Wifi_WepInputType3 = new QLabelSDK.Component.ComboBoxPro();
            this.Item_Wifi_WepInputType31 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_WepInputType32 = new QLabelSDK.Component.ComboItemPro();
            this.Tb_Wifi_WepKey3 = new System.Windows.Forms.TextBox();
            this.Cbo_Wifi_WepKeybits3 = new QLabelSDK.Component.ComboBoxPro();
            this.Item_Wifi_WepKey31 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_WepKey32 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_WepKey33 = new QLabelSDK.Component.ComboItemPro();
            this.Lbl_WEPKey3 = new System.Windows.Forms.Label();
            this.Pnl_Wifi_WepKey4 = new System.Windows.Forms.Panel();
            this.Cbo_Wifi_WepInputType4 = new QLabelSDK.Component.ComboBoxPro();
            this.Item_Wifi_WepInputType41 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_WepInputType42 = new QLabelSDK.Component.ComboItemPro();
            this.Tb_Wifi_WepKey4 = new System.Windows.Forms.TextBox();
            this.Cbo_Wifi_WepKeybits4 = new QLabelSDK.Component.ComboBoxPro();
            this.Item_Wifi_WepKey41 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_WepKey42 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_WepKey43 = new QLabelSDK.Component.ComboItemPro();
            this.Lbl_WEPKey4 = new System.Windows.Forms.Label();
            this.Pnl_Wifi_PSKEncryption = new System.Windows.Forms.Panel();
            this.Cbo_Wifi_PSKEncryption = new QLabelSDK.Component.ComboBoxPro();
            this.Item_Wifi_PSKEncryption_TKIP = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_PSKEncryption_AES = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_PSKEncryption_Auto = new QLabelSDK.Component.ComboItemPro();
            this.Lbl_PSKEncryption = new System.Windows.Forms.Label();
            this.Pnl_Wifi_PSK = new System.Windows.Forms.Panel();
            this.Tb_Wifi_PSK = new System.Windows.Forms.TextBox();
            this.Lbl_PSK = new System.Windows.Forms.Label();
            this.Grp_Wifi_EAP = new System.Windows.Forms.FlowLayoutPanel();
            this.Pnl_Wifi_EAPMethod = new System.Windows.Forms.Panel();
            this.Cbo_Wifi_EAPMethod = new QLabelSDK.Component.ComboBoxPro();
            this.Item_Wifi_EAPMethod_Disable = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_EAPMethod_TLS = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_EAPMethod_PEAP = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_EAPMethod_MSCHAPv2 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_EAPMethod_TTLS = new QLabelSDK.Component.ComboItemPro();
            this.Lbl_EAPMethod = new System.Windows.Forms.Label();
            this.Pnl_Wifi_EAPAccount = new System.Windows.Forms.Panel();
            this.Tb_Wifi_EAPAccount = new System.Windows.Forms.TextBox();
            this.Lbl_EAPAccuont = new System.Windows.Forms.Label();
            this.Pnl_Wifi_EAPPassword = new System.Windows.Forms.Panel();
            this.Tb_Wifi_EAPPassword = new System.Windows.Forms.TextBox();
            this.Lbl_EAPPassword = new System.Windows.Forms.Label();
            this.Pnl_Wifi_Interval = new System.Windows.Forms.Panel();
            this.Num_Wifi_ReInterval = new System.Windows.Forms.NumericUpDown();
            this.Lbl_Interval = new System.Windows.Forms.Label();
            this.Pnl_Wifi_UserCA = new System.Windows.Forms.Panel();
            this.Btn_Wifi_DelUserCertificate = new System.Windows.Forms.Button();
            this.Btn_Wifi_ChoseUserCertificate = new System.Windows.Forms.Button();
            this.Tb_Wifi_UserCertificate = new System.Windows.Forms.TextBox();
            this.Lbl_UserCA = new System.Windows.Forms.Label();
            this.Pnl_Wifi_PrivateKey = new System.Windows.Forms.Panel();
            this.Btn_Wifi_DelPrivateKey = new System.Windows.Forms.Button();
            this.Btn_Wifi_ChosePrivateKey = new System.Windows.Forms.Button();
            this.Tb_Wifi_PrivateKey = new System.Windows.Forms.TextBox();
            this.Lbl_PrivateKey = new System.Windows.Forms.Label();
            this.Pnl_Wifi_CACertificate = new System.Windows.Forms.Panel();
            this.Btn_Wifi_DelCACertificate = new System.Windows.Forms.Button();
            this.Btn_Wifi_ChoseCACertificate = new System.Windows.Forms.Button();
            this.Tb_Wifi_CACertificate = new System.Windows.Forms.TextBox();
            this.Lbl_CACertificate = new System.Windows.Forms.Label();
            this.Pnl_Wifi_EAPPrivateKeyPassword = new System.Windows.Forms.Panel();
            this.Tb_Wifi_EAPPrivateKeyPassword = new System.Windows.Forms.TextBox();
            this.Lbl_EAPPrivateKeyPassword = new System.Windows.Forms.Label();
            this.Tab_Wifi_Others = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_CountryCode = new System.Windows.Forms.Label();
            this.Lbl_RoamingThreshold = new System.Windows.Forms.Label();
            this.Num_Wifi_RoamingThreshold = new System.Windows.Forms.NumericUpDown();
            this.Cbo_Wifi_CountryCode = new QLabelSDK.Component.ComboBoxPro();
            this.Item_Wifi_CountyrCode1 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_CountyrCode2 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_CountyrCode3 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Property1 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Property2 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Property3 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Active2 = new QLabelSDK.Component.ComboItemPro();
            this.Item_Wifi_Active1 = new QLabelSDK.Component.ComboItemPro();
            this.Btn_Wifi_Set = new System.Windows.Forms.Button();
            this.Btn_Wifi_Get = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.TabC_Wifi.SuspendLayout();
            this.Tab_Wifi_Basic.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Wifi_Port)).BeginInit();
            this.Table_Wifi_StaticIP.SuspendLayout();
            this.Tab_Wifi_Security.SuspendLayout();
            this.Grp_Wifi_Encryption.SuspendLayout();
            this.Pnl_Wifi_Security.SuspendLayout();
            this.Pnl_Wifi_Authentication.SuspendLayout();
            this.Pnl_Wifi_DefaultKey.SuspendLayout();
            this.Pnl_Wifi_WepKey1.SuspendLayout();
            this.Pnl_Wifi_WepKey2.SuspendLayout();
            this.Pnl_Wifi_WepKey3.SuspendLayout();
            this.Pnl_Wifi_WepKey4.SuspendLayout();
            this.Pnl_Wifi_PSKEncryption.SuspendLayout();
            this.Pnl_Wifi_PSK.SuspendLayout();
            this.Grp_Wifi_EAP.SuspendLayout();
            this.Pnl_Wifi_EAPMethod.SuspendLayout();
            this.Pnl_Wifi_EAPAccount.SuspendLayout();
            this.Pnl_Wifi_EAPPassword.SuspendLayout();
            this.Pnl_Wifi_Interval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Wifi_ReInterval)).BeginInit();
            this.Pnl_Wifi_UserCA.SuspendLayout();
            this.Pnl_Wifi_PrivateKey.SuspendLayout();
            this.Pnl_Wifi_CACertificate.SuspendLayout();
            this.Pnl_Wifi_EAPPrivateKeyPassword.SuspendLayout();
            this.Tab_Wifi_Others.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Wifi_RoamingThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // TabC_Wifi
            // 
            resources.ApplyResources(this.TabC_Wifi, "TabC_Wifi");
            this.TabC_Wifi.Controls.Add(this.Tab_Wifi_Basic);
            this.TabC_Wifi.Controls.Add(this.Tab_Wifi_Security);
            this.TabC_Wifi.Controls.Add(this.Tab_Wifi_Others);
            this.TabC_Wifi.Name = "TabC_Wifi";
            this.TabC_Wifi.SelectedIndex = 0;
            // 
            // Tab_Wifi_Basic
            // 
            this.Tab_Wifi_Basic.BackColor = System.Drawing.Color.FromArgb(203, 203, 203);
            this.Tab_Wifi_Basic.Controls.Add(this.tableLayoutPanel5);
            this.Tab_Wifi_Basic.Controls.Add(this.Table_Wifi_StaticIP);
            this.Tab_Wifi_Basic.Controls.Add(this.Rb_Wifi_IPbyStatic);
            this.Tab_Wifi_Basic.Controls.Add(this.Rb_Wifi_IPbyDHCP);
            this.Tab_Wifi_Basic.Controls.Add(this.Btn_Wifi_ResetModule);
            resources.ApplyResources(this.Tab_Wifi_Basic, "Tab_Wifi_Basic");
            this.Tab_Wifi_Basic.Name = "Tab_Wifi_Basic";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.Tb_Wifi_Alias, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.Lbl_AliasName, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.Lbl_Port, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.Lbl_SSID, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.Lbl_OperatingMode, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.Tb_Wifi_SSID, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.Cbo_Wifi_Type, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.Num_Wifi_Port, 1, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // Tb_Wifi_Alias
            // 
            resources.ApplyResources(this.Tb_Wifi_Alias, "Tb_Wifi_Alias");
            this.Tb_Wifi_Alias.Name = "Tb_Wifi_Alias";
            // 
            // Lbl_AliasName
            // 
            resources.ApplyResources(this.Lbl_AliasName, "Lbl_AliasName");
            this.Lbl_AliasName.Name = "Lbl_AliasName";
            // 
            // Lbl_Port
            // 
            resources.ApplyResources(this.Lbl_Port, "Lbl_Port");
            this.Lbl_Port.Name = "Lbl_Port";
            // 
            // Lbl_SSID
            // 
            resources.ApplyResources(this.Lbl_SSID, "Lbl_SSID");
            this.Lbl_SSID.Name = "Lbl_SSID";
            // 
            // Lbl_OperatingMode
            // 
            resources.ApplyResources(this.Lbl_OperatingMode, "Lbl_OperatingMode");
            this.Lbl_OperatingMode.Name = "Lbl_OperatingMode";
            // 
            // Tb_Wifi_SSID
            // 
            resources.ApplyResources(this.Tb_Wifi_SSID, "Tb_Wifi_SSID");
            this.Tb_Wifi_SSID.Name = "Tb_Wifi_SSID";
            // 
            // Cbo_Wifi_Type
            // 
            this.Cbo_Wifi_Type.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Cbo_Wifi_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Wifi_Type.FormattingEnabled = true;
            this.Cbo_Wifi_Type.Items.Add(this.Item_Wifi_Type_StationMode);
            this.Cbo_Wifi_Type.Items.Add(this.Item_Wifi_Type_AdHoc);
            this.Cbo_Wifi_Type.Items.Add(this.Item_Wifi_Type_APMode);
            resources.ApplyResources(this.Cbo_Wifi_Type, "Cbo_Wifi_Type");
            this.Cbo_Wifi_Type.Name = "Cbo_Wifi_Type";
            this.Cbo_Wifi_Type.SkipBuildText = false;
            this.Cbo_Wifi_Type.SelectedIndexChanged += new System.EventHandler(this.Cbo_Wifi_Type_SelectedIndexChanged);
            // 
            // Item_Wifi_Type_StationMode
            // 
            resources.ApplyResources(this.Item_Wifi_Type_StationMode, "Item_Wifi_Type_StationMode");
            this.Item_Wifi_Type_StationMode.Name = "Item_Wifi_Type_StationMode";
            // 
            // Item_Wifi_Type_AdHoc
            // 
            resources.ApplyResources(this.Item_Wifi_Type_AdHoc, "Item_Wifi_Type_AdHoc");
            this.Item_Wifi_Type_AdHoc.Name = "Item_Wifi_Type_AdHoc";
            // 
            // Item_Wifi_Type_APMode
            // 
            resources.ApplyResources(this.Item_Wifi_Type_APMode, "Item_Wifi_Type_APMode");
            this.Item_Wifi_Type_APMode.Name = "Item_Wifi_Type_APMode";
            // 
            // Num_Wifi_Port
            // 
            resources.ApplyResources(this.Num_Wifi_Port, "Num_Wifi_Port");
            this.Num_Wifi_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.Num_Wifi_Port.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.Num_Wifi_Port.Name = "Num_Wifi_Port";
            this.Num_Wifi_Port.Value = new decimal(new int[] { 9100, 0, 0, 0 });
            // 
            // Table_Wifi_StaticIP
            // 
            resources.ApplyResources(this.Table_Wifi_StaticIP, "Table_Wifi_StaticIP");
            this.Table_Wifi_StaticIP.Controls.Add(this.Lbl_DefaultGateway, 0, 2);
            this.Table_Wifi_StaticIP.Controls.Add(this.Tb_Wifi_IP, 1, 0);
            this.Table_Wifi_StaticIP.Controls.Add(this.Tb_Wifi_SubnetMask, 1, 1);
            this.Table_Wifi_StaticIP.Controls.Add(this.Tb_Wifi_DefaultGateway, 1, 2);
            this.Table_Wifi_StaticIP.Controls.Add(this.Lbl_IPAddress, 0, 0);
            this.Table_Wifi_StaticIP.Controls.Add(this.Lbl_SubnetMask, 0, 1);
            this.Table_Wifi_StaticIP.Name = "Table_Wifi_StaticIP";
            // 
            // Lbl_DefaultGateway
            // 
            resources.ApplyResources(this.Lbl_DefaultGateway, "Lbl_DefaultGateway");
            this.Lbl_DefaultGateway.Name = "Lbl_DefaultGateway";
            // 
            // Tb_Wifi_IP
            // 
            resources.ApplyResources(this.Tb_Wifi_IP, "Tb_Wifi_IP");
            this.Tb_Wifi_IP.Name = "Tb_Wifi_IP";
            // 
            // Tb_Wifi_SubnetMask
            // 
            resources.ApplyResources(this.Tb_Wifi_SubnetMask, "Tb_Wifi_SubnetMask");
            this.Tb_Wifi_SubnetMask.Name = "Tb_Wifi_SubnetMask";
            // 
            // Tb_Wifi_DefaultGateway
            // 
            resources.ApplyResources(this.Tb_Wifi_DefaultGateway, "Tb_Wifi_DefaultGateway");
            this.Tb_Wifi_DefaultGateway.Name = "Tb_Wifi_DefaultGateway";
            // 
            // Lbl_IPAddress
            // 
            resources.ApplyResources(this.Lbl_IPAddress, "Lbl_IPAddress");
            this.Lbl_IPAddress.Name = "Lbl_IPAddress";
            // 
            // Lbl_SubnetMask
            // 
            resources.ApplyResources(this.Lbl_SubnetMask, "Lbl_SubnetMask");
            this.Lbl_SubnetMask.Name = "Lbl_SubnetMask";
            // 
            // Rb_Wifi_IPbyStatic
            // 
            resources.ApplyResources(this.Rb_Wifi_IPbyStatic, "Rb_Wifi_IPbyStatic");
            this.Rb_Wifi_IPbyStatic.Name = "Rb_Wifi_IPbyStatic";
            this.Rb_Wifi_IPbyStatic.UseVisualStyleBackColor = true;
            this.Rb_Wifi_IPbyStatic.CheckedChanged += new System.EventHandler(this.Rb_Wifi_IPby_CheckedChanged);
            // 
            // Rb_Wifi_IPbyDHCP
            // 
            resources.ApplyResources(this.Rb_Wifi_IPbyDHCP, "Rb_Wifi_IPbyDHCP");
            this.Rb_Wifi_IPbyDHCP.Name = "Rb_Wifi_IPbyDHCP";
            this.Rb_Wifi_IPbyDHCP.Tag = "1";
            this.Rb_Wifi_IPbyDHCP.UseVisualStyleBackColor = true;
            this.Rb_Wifi_IPbyDHCP.CheckedChanged += new System.EventHandler(this.Rb_Wifi_IPby_CheckedChanged);
            // 
            // Btn_Wifi_ResetModule
            // 
            this.Btn_Wifi_ResetModule.BackgroundImage = global::GoTool_2.Properties.Resources.Reset;
            resources.ApplyResources(this.Btn_Wifi_ResetModule, "Btn_Wifi_ResetModule");
            this.Btn_Wifi_ResetModule.Name = "Btn_Wifi_ResetModule";
            this.Btn_Wifi_ResetModule.UseVisualStyleBackColor = true;
            this.Btn_Wifi_ResetModule.Click += new System.EventHandler(this.Btn_Wifi_Reset_Click);
            // 
            // Tab_Wifi_Security
            // 
            resources.ApplyResources(this.Tab_Wifi_Security, "Tab_Wifi_Security");
            this.Tab_Wifi_Security.BackColor = System.Drawing.Color.FromArgb(203, 203, 203);
            this.Tab_Wifi_Security.Controls.Add(this.Grp_Wifi_Encryption);
            this.Tab_Wifi_Security.Controls.Add(this.Grp_Wifi_EAP);
            this.Tab_Wifi_Security.Name = "Tab_Wifi_Security";
            // 
            // Grp_Wifi_Encryption
            // 
            this.Grp_Wifi_Encryption.Controls.Add(this.Pnl_Wifi_Security);
            this.Grp_Wifi_Encryption.Controls.Add(this.Pnl_Wifi_Authentication);
            this.Grp_Wifi_Encryption.Controls.Add(this.Pnl_Wifi_DefaultKey);
            this.Grp_Wifi_Encryption.Controls.Add(this.Pnl_Wifi_WepKey1);
            this.Grp_Wifi_Encryption.Controls.Add(this.Pnl_Wifi_WepKey2);
            this.Grp_Wifi_Encryption.Controls.Add(this.Pnl_Wifi_WepKey3);
            this.Grp_Wifi_Encryption.Controls.Add(this.Pnl_Wifi_WepKey4);
            this.Grp_Wifi_Encryption.Controls.Add(this.Pnl_Wifi_PSKEncryption);
            this.Grp_Wifi_Encryption.Controls.Add(this.Pnl_Wifi_PSK);
            resources.ApplyResources(this.Grp_Wifi_Encryption, "Grp_Wifi_Encryption");
            this.Grp_Wifi_Encryption.Name = "Grp_Wifi_Encryption";
            // 
            // Pnl_Wifi_Security
            // 
            resources.ApplyResources(this.Pnl_Wifi_Security, "Pnl_Wifi_Security");
            this.Pnl_Wifi_Security.Controls.Add(this.Cbo_Wifi_Security);
            this.Pnl_Wifi_Security.Controls.Add(this.Lbl_Security);
            this.Pnl_Wifi_Security.Name = "Pnl_Wifi_Security";
            // 
            // Cbo_Wifi_Security
            // 
            this.Cbo_Wifi_Security.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Cbo_Wifi_Security.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Wifi_Security.FormattingEnabled = true;
            this.Cbo_Wifi_Security.Items.Add(this.Item_Wifi_Security_None);
            this.Cbo_Wifi_Security.Items.Add(this.Item_Wifi_Security_WEP);
            this.Cbo_Wifi_Security.Items.Add(this.Item_Wifi_Security_WPA);
            this.Cbo_Wifi_Security.Items.Add(this.Item_Wifi_Security_WPA2);
            this.Cbo_Wifi_Security.Items.Add(this.Item_Wifi_Security_MIX);
            this.Cbo_Wifi_Security.Items.Add(this.Item_Wifi_Security_WPAx);
            this.Cbo_Wifi_Security.Items.Add(this.Item_Wifi_Security_WPA2x);
            this.Cbo_Wifi_Security.Items.Add(this.Item_Wifi_Security_WEPx);
            resources.ApplyResources(this.Cbo_Wifi_Security, "Cbo_Wifi_Security");
            this.Cbo_Wifi_Security.Name = "Cbo_Wifi_Security";
            this.Cbo_Wifi_Security.SkipBuildText = false;
            this.Cbo_Wifi_Security.SelectedIndexChanged += new System.EventHandler(this.Cbo_Wifi_Security_SelectedIndexChanged);
            // 
            // Item_Wifi_Security_None
            // 
            resources.ApplyResources(this.Item_Wifi_Security_None, "Item_Wifi_Security_None");
            this.Item_Wifi_Security_None.Name = "Item_Wifi_Security_None";
            // 
            // Item_Wifi_Security_WEP
            // 
            resources.ApplyResources(this.Item_Wifi_Security_WEP, "Item_Wifi_Security_WEP");
            this.Item_Wifi_Security_WEP.Name = "Item_Wifi_Security_WEP";
            // 
            // Item_Wifi_Security_WPA
            // 
            resources.ApplyResources(this.Item_Wifi_Security_WPA, "Item_Wifi_Security_WPA");
            this.Item_Wifi_Security_WPA.Name = "Item_Wifi_Security_WPA";
            // 
            // Item_Wifi_Security_WPA2
            // 
            resources.ApplyResources(this.Item_Wifi_Security_WPA2, "Item_Wifi_Security_WPA2");
            this.Item_Wifi_Security_WPA2.Name = "Item_Wifi_Security_WPA2";
            // 
            // Item_Wifi_Security_MIX
            // 
            resources.ApplyResources(this.Item_Wifi_Security_MIX, "Item_Wifi_Security_MIX");
            this.Item_Wifi_Security_MIX.Name = "Item_Wifi_Security_MIX";
            // 
            // Item_Wifi_Security_WPAx
            // 
            resources.ApplyResources(this.Item_Wifi_Security_WPAx, "Item_Wifi_Security_WPAx");
            this.Item_Wifi_Security_WPAx.Name = "Item_Wifi_Security_WPAx";
            // 
            // Item_Wifi_Security_WPA2x
            // 
            resources.ApplyResources(this.Item_Wifi_Security_WPA2x, "Item_Wifi_Security_WPA2x");
            this.Item_Wifi_Security_WPA2x.Name = "Item_Wifi_Security_WPA2x";
            // 
            // Item_Wifi_Security_WEPx
            // 
            resources.ApplyResources(this.Item_Wifi_Security_WEPx, "Item_Wifi_Security_WEPx");
            this.Item_Wifi_Security_WEPx.Name = "Item_Wifi_Security_WEPx";
            // 
            // Lbl_Security
            // 
            resources.ApplyResources(this.Lbl_Security, "Lbl_Security");
            this.Lbl_Security.Name = "Lbl_Security";
            // 
            // Pnl_Wifi_Authentication
            // 
            resources.ApplyResources(this.Pnl_Wifi_Authentication, "Pnl_Wifi_Authentication");
            this.Pnl_Wifi_Authentication.Controls.Add(this.Cbo_Wifi_Authentication);
            this.Pnl_Wifi_Authentication.Controls.Add(this.Lbl_Authentication);
            this.Pnl_Wifi_Authentication.Name = "Pnl_Wifi_Authentication";
            // 
            // Cbo_Wifi_Authentication
            // 
            this.Cbo_Wifi_Authentication.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Cbo_Wifi_Authentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Wifi_Authentication.FormattingEnabled = true;
            this.Cbo_Wifi_Authentication.Items.Add(this.Item_Wifi_Authentication_Open);
            this.Cbo_Wifi_Authentication.Items.Add(this.Item_Wifi_Authentication_Shared);
            this.Cbo_Wifi_Authentication.Items.Add(this.Item_Wifi_Authentication_Auto);
            resources.ApplyResources(this.Cbo_Wifi_Authentication, "Cbo_Wifi_Authentication");
            this.Cbo_Wifi_Authentication.Name = "Cbo_Wifi_Authentication";
            this.Cbo_Wifi_Authentication.SkipBuildText = false;
            // 
            // Item_Wifi_Authentication_Open
            // 
            resources.ApplyResources(this.Item_Wifi_Authentication_Open, "Item_Wifi_Authentication_Open");
            this.Item_Wifi_Authentication_Open.Name = "Item_Wifi_Authentication_Open";
            // 
            // Item_Wifi_Authentication_Shared
            // 
            resources.ApplyResources(this.Item_Wifi_Authentication_Shared, "Item_Wifi_Authentication_Shared");
            this.Item_Wifi_Authentication_Shared.Name = "Item_Wifi_Authentication_Shared";
            // 
            // Item_Wifi_Authentication_Auto
            // 
            resources.ApplyResources(this.Item_Wifi_Authentication_Auto, "Item_Wifi_Authentication_Auto");
            this.Item_Wifi_Authentication_Auto.Name = "Item_Wifi_Authentication_Auto";
            // 
            // Lbl_Authentication
            // 
            resources.ApplyResources(this.Lbl_Authentication, "Lbl_Authentication");
            this.Lbl_Authentication.Name = "Lbl_Authentication";
            // 
            // Pnl_Wifi_DefaultKey
            // 
            resources.ApplyResources(this.Pnl_Wifi_DefaultKey, "Pnl_Wifi_DefaultKey");
            this.Pnl_Wifi_DefaultKey.Controls.Add(this.Cbo_Wifi_DefaultKey);
            this.Pnl_Wifi_DefaultKey.Controls.Add(this.Lbl_DefaultKey);
            this.Pnl_Wifi_DefaultKey.Name = "Pnl_Wifi_DefaultKey";
            // 
            // Cbo_Wifi_DefaultKey
            // 
            this.Cbo_Wifi_DefaultKey.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Cbo_Wifi_DefaultKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Wifi_DefaultKey.FormattingEnabled = true;
            this.Cbo_Wifi_DefaultKey.Items.Add(this.Item_Wifi_DefaultKey1);
            this.Cbo_Wifi_DefaultKey.Items.Add(this.Item_Wifi_DefaultKey2);
            this.Cbo_Wifi_DefaultKey.Items.Add(this.Item_Wifi_DefaultKey3);
            this.Cbo_Wifi_DefaultKey.Items.Add(this.Item_Wifi_DefaultKey4);
            resources.ApplyResources(this.Cbo_Wifi_DefaultKey, "Cbo_Wifi_DefaultKey");
            this.Cbo_Wifi_DefaultKey.Name = "Cbo_Wifi_DefaultKey";
            this.Cbo_Wifi_DefaultKey.SkipBuildText = false;
            // 
            // Item_Wifi_DefaultKey1
            // 
            resources.ApplyResources(this.Item_Wifi_DefaultKey1, "Item_Wifi_DefaultKey1");
            this.Item_Wifi_DefaultKey1.Name = "Item_Wifi_DefaultKey1";
            // 
            // Item_Wifi_DefaultKey2
            // 
            resources.ApplyResources(this.Item_Wifi_DefaultKey2, "Item_Wifi_DefaultKey2");
            this.Item_Wifi_DefaultKey2.Name = "Item_Wifi_DefaultKey2";
            // 
            // Item_Wifi_DefaultKey3
            // 
            resources.ApplyResources(this.Item_Wifi_DefaultKey3, "Item_Wifi_DefaultKey3");
            this.Item_Wifi_DefaultKey3.Name = "Item_Wifi_DefaultKey3";
            // 
            // Item_Wifi_DefaultKey4
            // 
            resources.ApplyResources(this.Item_Wifi_DefaultKey4, "Item_Wifi_DefaultKey4");
            this.Item_Wifi_DefaultKey4.Name = "Item_Wifi_DefaultKey4";
            // 
            // Lbl_DefaultKey
            // 
            resources.ApplyResources(this.Lbl_DefaultKey, "Lbl_DefaultKey");
            this.Lbl_DefaultKey.Name = "Lbl_DefaultKey";
            // 
            // Pnl_Wifi_WepKey1
            // 
            resources.ApplyResources(this.Pnl_Wifi_WepKey1, "Pnl_Wifi_WepKey1");
            this.Pnl_Wifi_WepKey1.Controls.Add(this.Cbo_Wifi_WepInputType1);
            this.Pnl_Wifi_WepKey1.Controls.Add(this.Tb_Wifi_WepKey1);
            this.Pnl_Wifi_WepKey1.Controls.Add(this.Cbo_Wifi_WepKeybits1);
            this.Pnl_Wifi_WepKey1.Controls.Add(this.Lbl_WEPKey1);
            this.Pnl_Wifi_WepKey1.Name = "Pnl_Wifi_WepKey1";
            // 
            // Cbo_Wifi_WepInputType1
            // 
            this.Cbo_Wifi_WepInputType1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Cbo_Wifi_WepInputType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Wifi_WepInputType1.FormattingEnabled = true;
            this.Cbo_Wifi_WepInputType1.Items.Add(this.Item_Wifi_WepInputType11);
            this.Cbo_Wifi_WepInputType1.Items.Add(this.Item_Wifi_WepInputType12);
            resources.ApplyResources(this.Cbo_Wifi_WepInputType1, "Cbo_Wifi_WepInputType1");
            this.Cbo_Wifi_WepInputType1.Name = "Cbo_Wifi_WepInputType1";
            this.Cbo_Wifi_WepInputType1.SkipBuildText = false;
            this.Cbo_Wifi_WepInputType1.SelectedIndexChanged += new System.EventHandler(this.CheckWepKeyValue);
            // 
            // Item_Wifi_WepInputType11
            // 
            resources.ApplyResources(this.Item_Wifi_WepInputType11, "Item_Wifi_WepInputType11");
            this.Item_Wifi_WepInputType11.Name = "Item_Wifi_WepInputType11";
            // 
            // Item_Wifi_WepInputType12
            // 
            resources.ApplyResources(this.Item_Wifi_WepInputType12, "Item_Wifi_WepInputType12");
            this.Item_Wifi_WepInputType12.Name = "Item_Wifi_WepInputType12";
            // 
            // Tb_Wifi_WepKey1
            // 
            resources.ApplyResources(this.Tb_Wifi_WepKey1, "Tb_Wifi_WepKey1");
            this.Tb_Wifi_WepKey1.Name = "Tb_Wifi_WepKey1";
            this.Tb_Wifi_WepKey1.UseSystemPasswordChar = true;
            this.Tb_Wifi_WepKey1.TextChanged += new System.EventHandler(this.CheckWepKeyValue);
            // 
            // Cbo_Wifi_WepKeybits1
            // 
            this.Cbo_Wifi_WepKeybits1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Cbo_Wifi_WepKeybits1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Wifi_WepKeybits1.FormattingEnabled = true;
            this.Cbo_Wifi_WepKeybits1.Items.Add(this.Item_Wifi_WepKey11);
            this.Cbo_Wifi_WepKeybits1.Items.Add(this.Item_Wifi_WepKey12);
            this.Cbo_Wifi_WepKeybits1.Items.Add(this.Item_Wifi_WepKey13);
            resources.ApplyResources(this.Cbo_Wifi_WepKeybits1, "Cbo_Wifi_WepKeybits1");
            this.Cbo_Wifi_WepKeybits1.Name = "Cbo_Wifi_WepKeybits1";
            this.Cbo_Wifi_WepKeybits1.SkipBuildText = false;
            this.Cbo_Wifi_WepKeybits1.SelectedIndexChanged += new System.EventHandler(this.CheckWepKeyValue);
            // 
            // Item_Wifi_WepKey11
            // 
            resources.ApplyResources(this.Item_Wifi_WepKey11, "Item_Wifi_WepKey11");
            this.Item_Wifi_WepKey11.Name = "Item_Wifi_WepKey11";
            // 
            // Item_Wifi_WepKey12
            // 
            resources.ApplyResources(this.Item_Wifi_WepKey12, "Item_Wifi_WepKey12");
            this.Item_Wifi_WepKey12.Name = "Item_Wifi_WepKey12";
            // 
            // Item_Wifi_WepKey13
            // 
            resources.ApplyResources(this.Item_Wifi_WepKey13, "Item_Wifi_WepKey13");
            this.Item_Wifi_WepKey13.Name = "Item_Wifi_WepKey13";
            // 
            // Lbl_WEPKey1
            // 
            resources.ApplyResources(this.Lbl_WEPKey1, "Lbl_WEPKey1");
            this.Lbl_WEPKey1.Name = "Lbl_WEPKey1";
            // 
            // Pnl_Wifi_WepKey2
            // 
            resources.ApplyResources(this.Pnl_Wifi_WepKey2, "Pnl_Wifi_WepKey2");
            this.Pnl_Wifi_WepKey2.Controls.Add(this.Cbo_Wifi_WepInputType2);
            this.Pnl_Wifi_WepKey2.Controls.Add(this.Tb_Wifi_WepKey2);
            this.Pnl_Wifi_WepKey2.Controls.Add(this.Cbo_Wifi_WepKeybits2);
            this.Pnl_Wifi_WepKey2.Controls.Add(this.Lbl_WEPKey2);
            this.Pnl_Wifi_WepKey2.Name = "Pnl_Wifi_WepKey2";
            // 
            // Cbo_Wifi_WepInputType2
            // 
            this.Cbo_Wifi_WepInputType2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Cbo_Wifi_WepInputType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Wifi_WepInputType2.FormattingEnabled = true;
            this.Cbo_Wifi_WepInputType2.Items.Add(this.Item_Wifi_WepInputType21);
            this.Cbo_Wifi_WepInputType2.Items.Add(this.Item_Wifi_WepInputType22);
            resources.ApplyResources(this.Cbo_Wifi_WepInputType2, "Cbo_Wifi_WepInputType2");
            this.Cbo_Wifi_WepInputType2.Name = "Cbo_Wifi_WepInputType2";
            this.Cbo_Wifi_WepInputType2.SkipBuildText = false;
            this.Cbo_Wifi_WepInputType2.SelectedIndexChanged += new System.EventHandler(this.CheckWepKeyValue);
            // 
            // Item_Wifi_WepInputType21
            // 
            resources.ApplyResources(this.Item_Wifi_WepInputType21, "Item_Wifi_WepInputType21");
            this.Item_Wifi_WepInputType21.Name = "Item_Wifi_WepInputType21";
            // 
            // Item_Wifi_WepInputType22
            // 
            resources.ApplyResources(this.Item_Wifi_WepInputType22, "Item_Wifi_WepInputType22");
            this.Item_Wifi_WepInputType22.Name = "Item_Wifi_WepInputType22";
            // 
            // Tb_Wifi_WepKey2
            // 
            resources.ApplyResources(this.Tb_Wifi_WepKey2, "Tb_Wifi_WepKey2");
            this.Tb_Wifi_WepKey2.Name = "Tb_Wifi_WepKey2";
            this.Tb_Wifi_WepKey2.UseSystemPasswordChar = true;
            this.Tb_Wifi_WepKey2.TextChanged += new System.EventHandler(this.CheckWepKeyValue);
            // 
            // Cbo_Wifi_WepKeybits2
            // 
            this.Cbo_Wifi_WepKeybits2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Cbo_Wifi_WepKeybits2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Wifi_WepKeybits2.FormattingEnabled = true;
            this.Cbo_Wifi_WepKeybits2.Items.Add(this.Item_Wifi_WepKey21);
            this.Cbo_Wifi_WepKeybits2.Items.Add(this.Item_Wifi_WepKey22);
            this.Cbo_Wifi_WepKeybits2.Items.Add(this.Item_Wifi_WepKey23);
            resources.ApplyResources(this.Cbo_Wifi_WepKeybits2, "Cbo_Wifi_WepKeybits2");
            this.Cbo_Wifi_WepKeybits2.Name = "Cbo_Wifi_WepKeybits2";
            this.Cbo_Wifi_WepKeybits2.SkipBuildText = false;
            this.Cbo_Wifi_WepKeybits2.SelectedIndexChanged += new System.EventHandler(this.CheckWepKeyValue);
            // 
            // Item_Wifi_WepKey21
            // 
            resources.ApplyResources(this.Item_Wifi_WepKey21, "Item_Wifi_WepKey21");
            this.Item_Wifi_WepKey21.Name = "Item_Wifi_WepKey21";
            // 
            // Item_Wifi_WepKey22
            // 
            resources.ApplyResources(this.Item_Wifi_WepKey22, "Item_Wifi_WepKey22");
            this.Item_Wifi_WepKey22.Name = "Item_Wifi_WepKey22";
            // 
            // Item_Wifi_WepKey23
            // 
            resources.ApplyResources(this.Item_Wifi_WepKey23, "Item_Wifi_WepKey23");
            this.Item_Wifi_WepKey23.Name = "Item_Wifi_WepKey23";
            // 
            // Lbl_WEPKey2
            // 
            resources.ApplyResources(this.Lbl_WEPKey2, "Lbl_WEPKey2");
            this.Lbl_WEPKey2.Name = "Lbl_WEPKey2";
            // 
            // Pnl_Wifi_WepKey3
            // 
            resources.ApplyResources(this.Pnl_Wifi_WepKey3, "Pnl_Wifi_WepKey3");
            this.Pnl_Wifi_WepKey3.Controls.Add(this.Cbo_Wifi_WepInputType3);
            this.Pnl_Wifi_WepKey3.Controls.Add(this.Tb_Wifi_WepKey3);
            this.Pnl_Wifi_WepKey3.Controls.Add(this.Cbo_Wifi_WepKeybits3);
            this.Pnl_Wifi_WepKey3.Controls.Add(this.Lbl_WEPKey3);
            this.Pnl_Wifi_WepKey3.Name = "Pnl_Wifi_WepKey3";
            // 
            // Cbo_Wifi_WepInputType3
            // 
            this.Cbo_Wifi_WepInputType3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Cbo_Wifi_WepInputType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Wifi_WepInputType3.FormattingEnabled = true;
            this.Cbo_Wifi_WepInputType3.Items.Add(this.Item_Wifi_WepInputType31);
            this.Cbo_Wifi_WepInputType3.Items.Add(this.Item_Wifi_WepInputType32);
            resources.ApplyResources(this.Cbo_Wifi_WepInputType3, "Cbo_Wifi_WepInputType3");
            this.Cbo_Wifi_WepInputType3.Name = "Cbo_Wifi_WepInputType3";
            this.Cbo_Wifi_WepInputType3.SkipBuildText = false;
            this.Cbo_Wifi_WepInputType3.SelectedIndexChanged += new System.EventHandler(this.CheckWepKeyValue);
            // 
            // Item_Wifi_WepInputType31
            // 
            resources.ApplyResources(this.Item_Wifi_WepInputType31, "Item_Wifi_WepInputType31");
            this.Item_Wifi_WepInputType31.Name = "Item_Wifi_WepInputType31";
            // 
            // Item_Wifi_WepInputType32
            // 
            resources.ApplyResources(this.Item_Wifi_WepInputType32, "Item_Wifi_WepInputType32");
            this.Item_Wifi_WepInputType32.Name = "Item_Wifi_WepInputType32";
            // 
            // Tb_Wifi_WepKey3
            // 
            resources.ApplyResources(this.Tb_Wifi_WepKey3, "Tb_Wifi_WepKey3");
            this.Tb_Wifi_WepKey3.Name = "Tb_Wifi_WepKey3";
            this.Tb_Wifi_WepKey3.UseSystemPasswordChar = true;
            this.Tb_Wifi_WepKey3.TextChanged += new System.EventHandler(this.CheckWepKeyValue);
            // 
            // Cbo_Wifi_WepKeybits3
            // 
            this.Cbo_Wifi_WepKeybits3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Cbo_Wifi_WepKeybits3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Wifi_WepKeybits3.FormattingEnabled = true;
            this.Cbo_Wifi_WepKeybits3.Items.Add(this.Item_Wifi_WepKey31);
            this.Cbo_Wifi_WepKeybits3.Items.Add(this.Item_Wifi_WepKey32);
            this.Cbo_Wifi_WepKeybits3.Items.Add(this.Item_Wifi_WepKey33);
            resources.ApplyResources(this.Cbo_Wifi_WepKeybits3, "Cbo_Wifi_WepKeybits3");
            this.Cbo_Wifi_WepKeybits3.Name = "Cbo_Wifi_WepKeybits3";
            this.Cbo_Wifi_WepKeybits3.SkipBuildText = false;
            this.Cbo_Wifi_WepKeybits3.SelectedIndexChanged += new System.EventHandler(this.CheckWepKeyValue);
            // 
            // Item_Wifi_WepKey31
            // 
            resources.ApplyResources(this.Item_Wifi_WepKey31, "Item_Wifi_WepKey31");
            this.Item_Wifi_WepKey31.Name = "Item_Wifi_WepKey31";
            // 
            // Item_Wifi_WepKey32
            // 
            resources.ApplyResources(this.Item_Wifi_WepKey32, "Item_Wifi_WepKey32");
            this.Item_Wifi_WepKey32.Name = "Item_Wifi_WepKey32";
            // 
            // Item_Wifi_WepKey33
            // 
            resources.ApplyResources(this.Item_Wifi_WepKey33, "Item_Wifi_WepKey33");
            this.Item_Wifi_WepKey33.Name = "Item_Wifi_WepKey33";
            // 
            // Lbl_WEPKey3
            // 
            resources.ApplyResources(this.Lbl_WEPKey3, "Lbl_WEPKey3");
            this.Lbl_WEPKey3.Name = "Lbl_WEPKey3";
            // 
            // Pnl_Wifi_WepKey4
            // 
            resources.ApplyResources(this.Pnl_Wifi_WepKey4, "Pnl_Wifi_WepKey4");
            this.Pnl_Wifi_WepKey4.Controls.Add(this.Cbo_Wifi_WepInputType4);
            this.Pnl_Wifi_WepKey4.Controls.Add(this.Tb_Wifi_WepKey4);
            this.Pnl_Wifi_WepKey4.Controls.Add(this.Cbo_Wifi_WepKeybits4);
            this.Pnl_Wifi_WepKey4.Controls.Add(this.Lbl_WEPKey4);
            this.Pnl_Wifi_WepKey4.Name = "Pnl_Wifi_WepKey4";
            // 
            // Cbo_Wifi_WepInputType4
            // 
            this.Cbo_Wifi_WepInputType4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Cbo_Wifi_WepInputType4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Wifi_WepInputType4.FormattingEnabled = true;
            this.Cbo_Wifi_WepInputType4.Items.Add(this.Item_Wifi_WepInputType41);
            this.Cbo_Wifi_WepInputType4.Items.Add(this.Item_Wifi_WepInputType42);
            resources.ApplyResources(this.Cbo_Wifi_WepInputType4, "Cbo_Wifi_WepInputType4");
            this.Cbo_Wifi_WepInputType4.Name = "Cbo_Wifi_WepInputType4";
            this.Cbo_Wifi_WepInputType4.SkipBuildText = false;
            this.Cbo_Wifi_WepInputType4.SelectedIndexChanged += new System.EventHandler(this.CheckWepKeyValue);
            // 
            // Item_Wifi_WepInputType41
            // 
            resources.ApplyResources(this.Item_Wifi_WepInputType41, "Item_Wifi_WepInputType41");
            this.Item_Wifi_WepInputType41.Name = "Item_Wifi_WepInputType41";
            // 
            // Item_Wifi_WepInputType42
            // 
            resources.ApplyResources(this.Item_Wifi_WepInputType42, "Item_Wifi_WepInputType42");
            this.Item_Wifi_WepInputType42.Name = "Item_Wifi_WepInputType42";
            // 
            // Tb_Wifi_WepKey4
            // 
            resources.ApplyResources(this.Tb_Wifi_WepKey4, "Tb_Wifi_WepKey4");
            this.Tb_Wifi_WepKey4.Name = "Tb_Wifi_WepKey4";
            this.Tb_Wifi_WepKey4.UseSystemPasswordChar = true;
            this.Tb_Wifi_WepKey4.TextChanged += new System.EventHandler(this.CheckWepKeyValue);
            // 
            // Cbo_Wifi_WepKeybits4
            // 
            this.Cbo_Wifi_WepKeybits4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Cbo_Wifi_WepKeybits4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Wifi_WepKeybits4.FormattingEnabled = true;
            this.Cbo_Wifi_WepKeybits4.Items.Add(this.Item_Wifi_WepKey41);
            this.Cbo_Wifi_WepKeybits4.Items.Add(this.Item_Wifi_WepKey42);
            this.Cbo_Wifi_WepKeybits4.Items.Add(this.Item_Wifi_WepKey43);
            resources.ApplyResources(this.Cbo_Wifi_WepKeybits4, "Cbo_Wifi_WepKeybits4");
            this.Cbo_Wifi_WepKeybits4.Name = "Cbo_Wifi_WepKeybits4";
            this.Cbo_Wifi_WepKeybits4.SkipBuildText = false;
            this.Cbo_Wifi_WepKeybits4.SelectedIndexChanged += new System.EventHandler(this.CheckWepKeyValue);
            // 
            // Item_Wifi_WepKey41
            // 
            resources.ApplyResources(this.Item_Wifi_WepKey41, "Item_Wifi_WepKey41");
            this.Item_Wifi_WepKey41.Name = "Item_Wifi_WepKey41";
            // 
            // Item_Wifi_WepKey42
            // 
            resources.ApplyResources(this.Item_Wifi_WepKey42, "Item_Wifi_WepKey42");
            this.Item_Wifi_WepKey42.Name = "Item_Wifi_WepKey42";
            // 
            // Item_Wifi_WepKey43
            // 
            resources.ApplyResources(this.Item_Wifi_WepKey43, "Item_Wifi_WepKey43");
            this.Item_Wifi_WepKey43.Name = "Item_Wifi_WepKey43";
            // 
            // Lbl_WEPKey4
            // 
            resources.ApplyResources(this.Lbl_WEPKey4, "Lbl_WEPKey4");
            this.Lbl_WEPKey4.Name = "Lbl_WEPKey4";
            // 
            // Pnl_Wifi_PSKEncryption
            // 
            resources.ApplyResources(this.Pnl_Wifi_PSKEncryption, "Pnl_Wifi_PSKEncryption");
            this.Pnl_Wifi_PSKEncryption.Controls.Add(this.Cbo_Wifi_PSKEncryption);
            this.Pnl_Wifi_PSKEncryption.Controls.Add(this.Lbl_PSKEncryption);
            this.Pnl_Wifi_PSKEncryption.Name = "Pnl_Wifi_PSKEncryption";
            // 
            // Cbo_Wifi_PSKEncryption
            // 
            this.Cbo_Wifi_PSKEncryption.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Cbo_Wifi_PSKEncryption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Wifi_PSKEncryption.FormattingEnabled = true;
            this.Cbo_Wifi_PSKEncryption.Items.Add(this.Item_Wifi_PSKEncryption_TKIP);
            this.Cbo_Wifi_PSKEncryption.Items.Add(this.Item_Wifi_PSKEncryption_AES);
            this.Cbo_Wifi_PSKEncryption.Items.Add(this.Item_Wifi_PSKEncryption_Auto);
            resources.ApplyResources(this.Cbo_Wifi_PSKEncryption, "Cbo_Wifi_PSKEncryption");
            this.Cbo_Wifi_PSKEncryption.Name = "Cbo_Wifi_PSKEncryption";
            this.Cbo_Wifi_PSKEncryption.SkipBuildText = false;
            // 
            // Item_Wifi_PSKEncryption_TKIP
            // 
            resources.ApplyResources(this.Item_Wifi_PSKEncryption_TKIP, "Item_Wifi_PSKEncryption_TKIP");
            this.Item_Wifi_PSKEncryption_TKIP.Name = "Item_Wifi_PSKEncryption_TKIP";
            // 
            // Item_Wifi_PSKEncryption_AES
            // 
            resources.ApplyResources(this.Item_Wifi_PSKEncryption_AES, "Item_Wifi_PSKEncryption_AES");
            this.Item_Wifi_PSKEncryption_AES.Name = "Item_Wifi_PSKEncryption_AES";
            // 
            // Item_Wifi_PSKEncryption_Auto
            // 
            resources.ApplyResources(this.Item_Wifi_PSKEncryption_Auto, "Item_Wifi_PSKEncryption_Auto");
            this.Item_Wifi_PSKEncryption_Auto.Name = "Item_Wifi_PSKEncryption_Auto";
            // 
            // Lbl_PSKEncryption
            // 
            resources.ApplyResources(this.Lbl_PSKEncryption, "Lbl_PSKEncryption");
            this.Lbl_PSKEncryption.Name = "Lbl_PSKEncryption";
            // 
            // Pnl_Wifi_PSK
            // 
            resources.ApplyResources(this.Pnl_Wifi_PSK, "Pnl_Wifi_PSK");
            this.Pnl_Wifi_PSK.Controls.Add(this.Tb_Wifi_PSK);
            this.Pnl_Wifi_PSK.Controls.Add(this.Lbl_PSK);
            this.Pnl_Wifi_PSK.Name = "Pnl_Wifi_PSK";
            // 
            // Tb_Wifi_PSK
            // 
            resources.ApplyResources(this.Tb_Wifi_PSK, "Tb_Wifi_PSK");
            this.Tb_Wifi_PSK.Name = "Tb_Wifi_PSK";
            this.Tb_Wifi_PSK.UseSystemPasswordChar = true;
            // 
            // Lbl_PSK
            // 
            resources.ApplyResources(this.Lbl_PSK, "Lbl_PSK");
            this.Lbl_PSK.Name = "Lbl_PSK";
            // 
            // Grp_Wifi_EAP
            // 
            this.Grp_Wifi_EAP.Controls.Add(this.Pnl_Wifi_EAPMethod);
            this.Grp_Wifi_EAP.Controls.Add(this.Pnl_Wifi_EAPAccount);
            this.Grp_Wifi_EAP.Controls.Add(this.Pnl_Wifi_EAPPassword);
            this.Grp_Wifi_EAP.Controls.Add(this.Pnl_Wifi_Interval);
            this.Grp_Wifi_EAP.Controls.Add(this.Pnl_Wifi_UserCA);
            this.Grp_Wifi_EAP.Controls.Add(this.Pnl_Wifi_PrivateKey);
            this.Grp_Wifi_EAP.Controls.Add(this.Pnl_Wifi_CACertificate);
            this.Grp_Wifi_EAP.Controls.Add(this.Pnl_Wifi_EAPPrivateKeyPassword);
            resources.ApplyResources(this.Grp_Wifi_EAP, "Grp_Wifi_EAP");
            this.Grp_Wifi_EAP.Name = "Grp_Wifi_EAP";
            // 
            // Pnl_Wifi_EAPMethod
            // 
            resources.ApplyResources(this.Pnl_Wifi_EAPMethod, "Pnl_Wifi_EAPMethod");
            this.Pnl_Wifi_EAPMethod.Controls.Add(this.Cbo_Wifi_EAPMethod);
            this.Pnl_Wifi_EAPMethod.Controls.Add(this.Lbl_EAPMethod);
            this.Pnl_Wifi_EAPMethod.Name = "Pnl_Wifi_EAPMethod";
            // 
            // Cbo_Wifi_EAPMethod
            // 
            this.Cbo_Wifi_EAPMethod.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Cbo_Wifi_EAPMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Wifi_EAPMethod.FormattingEnabled = true;
            this.Cbo_Wifi_EAPMethod.Items.Add(this.Item_Wifi_EAPMethod_Disable);
            this.Cbo_Wifi_EAPMethod.Items.Add(this.Item_Wifi_EAPMethod_TLS);
            this.Cbo_Wifi_EAPMethod.Items.Add(this.Item_Wifi_EAPMethod_PEAP);
            this.Cbo_Wifi_EAPMethod.Items.Add(this.Item_Wifi_EAPMethod_MSCHAPv2);
            this.Cbo_Wifi_EAPMethod.Items.Add(this.Item_Wifi_EAPMethod_TTLS);
            resources.ApplyResources(this.Cbo_Wifi_EAPMethod, "Cbo_Wifi_EAPMethod");
            this.Cbo_Wifi_EAPMethod.Name = "Cbo_Wifi_EAPMethod";
            this.Cbo_Wifi_EAPMethod.SkipBuildText = false;
            this.Cbo_Wifi_EAPMethod.SelectedIndexChanged += new System.EventHandler(this.Cbo_Wifi_EAPMethod_SelectedIndexChanged);
            // 
            // Item_Wifi_EAPMethod_Disable
            // 
            resources.ApplyResources(this.Item_Wifi_EAPMethod_Disable, "Item_Wifi_EAPMethod_Disable");
            this.Item_Wifi_EAPMethod_Disable.Name = "Item_Wifi_EAPMethod_Disable";
            // 
            // Item_Wifi_EAPMethod_TLS
            // 
            resources.ApplyResources(this.Item_Wifi_EAPMethod_TLS, "Item_Wifi_EAPMethod_TLS");
            this.Item_Wifi_EAPMethod_TLS.Name = "Item_Wifi_EAPMethod_TLS";
            // 
            // Item_Wifi_EAPMethod_PEAP
            // 
            resources.ApplyResources(this.Item_Wifi_EAPMethod_PEAP, "Item_Wifi_EAPMethod_PEAP");
            this.Item_Wifi_EAPMethod_PEAP.Name = "Item_Wifi_EAPMethod_PEAP";
            // 
            // Item_Wifi_EAPMethod_MSCHAPv2
            // 
            resources.ApplyResources(this.Item_Wifi_EAPMethod_MSCHAPv2, "Item_Wifi_EAPMethod_MSCHAPv2");
            this.Item_Wifi_EAPMethod_MSCHAPv2.Name = "Item_Wifi_EAPMethod_MSCHAPv2";
            // 
            // Item_Wifi_EAPMethod_TTLS
            // 
            resources.ApplyResources(this.Item_Wifi_EAPMethod_TTLS, "Item_Wifi_EAPMethod_TTLS");
            this.Item_Wifi_EAPMethod_TTLS.Name = "Item_Wifi_EAPMethod_TTLS";
            // 
            // Lbl_EAPMethod
            // 
            resources.ApplyResources(this.Lbl_EAPMethod, "Lbl_EAPMethod");
            this.Lbl_EAPMethod.Name = "Lbl_EAPMethod";
            // 
            // Pnl_Wifi_EAPAccount
            // 
            resources.ApplyResources(this.Pnl_Wifi_EAPAccount, "Pnl_Wifi_EAPAccount");
            this.Pnl_Wifi_EAPAccount.Controls.Add(this.Tb_Wifi_EAPAccount);
            this.Pnl_Wifi_EAPAccount.Controls.Add(this.Lbl_EAPAccuont);
            this.Pnl_Wifi_EAPAccount.Name = "Pnl_Wifi_EAPAccount";
            // 
            // Tb_Wifi_EAPAccount
            // 
            resources.ApplyResources(this.Tb_Wifi_EAPAccount, "Tb_Wifi_EAPAccount");
            this.Tb_Wifi_EAPAccount.Name = "Tb_Wifi_EAPAccount";
            // 
            // Lbl_EAPAccuont
            // 
            resources.ApplyResources(this.Lbl_EAPAccuont, "Lbl_EAPAccuont");
            this.Lbl_EAPAccuont.Name = "Lbl_EAPAccuont";
            // 
            // Pnl_Wifi_EAPPassword
            // 
            resources.ApplyResources(this.Pnl_Wifi_EAPPassword, "Pnl_Wifi_EAPPassword");
            this.Pnl_Wifi_EAPPassword.Controls.Add(this.Tb_Wifi_EAPPassword);
            this.Pnl_Wifi_EAPPassword.Controls.Add(this.Lbl_EAPPassword);
            this.Pnl_Wifi_EAPPassword.Name = "Pnl_Wifi_EAPPassword";
            // 
            // Tb_Wifi_EAPPassword
            // 
            resources.ApplyResources(this.Tb_Wifi_EAPPassword, "Tb_Wifi_EAPPassword");
            this.Tb_Wifi_EAPPassword.Name = "Tb_Wifi_EAPPassword";
            this.Tb_Wifi_EAPPassword.UseSystemPasswordChar = true;
            // 
            // Lbl_EAPPassword
            // 
            resources.ApplyResources(this.Lbl_EAPPassword, "Lbl_EAPPassword");
            this.Lbl_EAPPassword.Name = "Lbl_EAPPassword";
            // 
            // Pnl_Wifi_Interval
            // 
            resources.ApplyResources(this.Pnl_Wifi_Interval, "Pnl_Wifi_Interval");
            this.Pnl_Wifi_Interval.Controls.Add(this.Num_Wifi_ReInterval);
            this.Pnl_Wifi_Interval.Controls.Add(this.Lbl_Interval);
            this.Pnl_Wifi_Interval.Name = "Pnl_Wifi_Interval";
            // 
            // Num_Wifi_ReInterval
            // 
            resources.ApplyResources(this.Num_Wifi_ReInterval, "Num_Wifi_ReInterval");
            this.Num_Wifi_ReInterval.Maximum = new decimal(new int[] { 4320, 0, 0, 0 });
            this.Num_Wifi_ReInterval.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.Num_Wifi_ReInterval.Name = "Num_Wifi_ReInterval";
            this.Num_Wifi_ReInterval.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // Lbl_Interval
            // 
            resources.ApplyResources(this.Lbl_Interval, "Lbl_Interval");
            this.Lbl_Interval.Name = "Lbl_Interval";
            // 
            // Pnl_Wifi_UserCA
            // 
            resources.ApplyResources(this.Pnl_Wifi_UserCA, "Pnl_Wifi_UserCA");
            this.Pnl_Wifi_UserCA.Controls.Add(this.Btn_Wifi_DelUserCertificate);
            this.Pnl_Wifi_UserCA.Controls.Add(this.Btn_Wifi_ChoseUserCertificate);
            this.Pnl_Wifi_UserCA.Controls.Add(this.Tb_Wifi_UserCertificate);
            this.Pnl_Wifi_UserCA.Controls.Add(this.Lbl_UserCA);
            this.Pnl_Wifi_UserCA.Name = "Pnl_Wifi_UserCA";
            // 
            // Btn_Wifi_DelUserCertificate
            // 
            resources.ApplyResources(this.Btn_Wifi_DelUserCertificate, "Btn_Wifi_DelUserCertificate");
            this.Btn_Wifi_DelUserCertificate.BackgroundImage = global::GoTool_2.Properties.Resources.cross;
            this.Btn_Wifi_DelUserCertificate.Name = "Btn_Wifi_DelUserCertificate";
            this.Btn_Wifi_DelUserCertificate.UseVisualStyleBackColor = true;
            this.Btn_Wifi_DelUserCertificate.Click += new System.EventHandler(this.Btn_Wifi_Del_Click);
            // 
            // Btn_Wifi_ChoseUserCertificate
            // 
            resources.ApplyResources(this.Btn_Wifi_ChoseUserCertificate, "Btn_Wifi_ChoseUserCertificate");
            this.Btn_Wifi_ChoseUserCertificate.BackgroundImage = global::GoTool_2.Properties.Resources.folder;
            this.Btn_Wifi_ChoseUserCertificate.Name = "Btn_Wifi_ChoseUserCertificate";
            this.Btn_Wifi_ChoseUserCertificate.UseVisualStyleBackColor = true;
            this.Btn_Wifi_ChoseUserCertificate.Click += new System.EventHandler(this.Btn_Wifi_ChoseCA_Click);
            // 
            // Tb_Wifi_UserCertificate
            // 
            resources.ApplyResources(this.Tb_Wifi_UserCertificate, "Tb_Wifi_UserCertificate");
            this.Tb_Wifi_UserCertificate.BackColor = System.Drawing.SystemColors.Info;
            this.Tb_Wifi_UserCertificate.Name = "Tb_Wifi_UserCertificate";
            this.Tb_Wifi_UserCertificate.ReadOnly = true;
            // 
            // Lbl_UserCA
            // 
            resources.ApplyResources(this.Lbl_UserCA, "Lbl_UserCA");
            this.Lbl_UserCA.Name = "Lbl_UserCA";
            // 
            // Pnl_Wifi_PrivateKey
            // 
            resources.ApplyResources(this.Pnl_Wifi_PrivateKey, "Pnl_Wifi_PrivateKey");
            this.Pnl_Wifi_PrivateKey.Controls.Add(this.Btn_Wifi_DelPrivateKey);
            this.Pnl_Wifi_PrivateKey.Controls.Add(this.Btn_Wifi_ChosePrivateKey);
            this.Pnl_Wifi_PrivateKey.Controls.Add(this.Tb_Wifi_PrivateKey);
            this.Pnl_Wifi_PrivateKey.Controls.Add(this.Lbl_PrivateKey);
            this.Pnl_Wifi_PrivateKey.Name = "Pnl_Wifi_PrivateKey";
            // 
            // Btn_Wifi_DelPrivateKey
            // 
            resources.ApplyResources(this.Btn_Wifi_DelPrivateKey, "Btn_Wifi_DelPrivateKey");
            this.Btn_Wifi_DelPrivateKey.BackgroundImage = global::GoTool_2.Properties.Resources.cross;
            this.Btn_Wifi_DelPrivateKey.Name = "Btn_Wifi_DelPrivateKey";
            this.Btn_Wifi_DelPrivateKey.UseVisualStyleBackColor = true;
            this.Btn_Wifi_DelPrivateKey.Click += new System.EventHandler(this.Btn_Wifi_Del_Click);
            // 
            // Btn_Wifi_ChosePrivateKey
            // 
            resources.ApplyResources(this.Btn_Wifi_ChosePrivateKey, "Btn_Wifi_ChosePrivateKey");
            this.Btn_Wifi_ChosePrivateKey.BackgroundImage = global::GoTool_2.Properties.Resources.folder;
            this.Btn_Wifi_ChosePrivateKey.Name = "Btn_Wifi_ChosePrivateKey";
            this.Btn_Wifi_ChosePrivateKey.UseVisualStyleBackColor = true;
            this.Btn_Wifi_ChosePrivateKey.Click += new System.EventHandler(this.Btn_Wifi_ChoseCA_Click);
            // 
            // Tb_Wifi_PrivateKey
            // 
            resources.ApplyResources(this.Tb_Wifi_PrivateKey, "Tb_Wifi_PrivateKey");
            this.Tb_Wifi_PrivateKey.BackColor = System.Drawing.SystemColors.Info;
            this.Tb_Wifi_PrivateKey.Name = "Tb_Wifi_PrivateKey";
            this.Tb_Wifi_PrivateKey.ReadOnly = true;
            // 
            // Lbl_PrivateKey
            // 
            resources.ApplyResources(this.Lbl_PrivateKey, "Lbl_PrivateKey");
            this.Lbl_PrivateKey.Name = "Lbl_PrivateKey";
            // 
            // Pnl_Wifi_CACertificate
            // 
            resources.ApplyResources(this.Pnl_Wifi_CACertificate, "Pnl_Wifi_CACertificate");
            this.Pnl_Wifi_CACertificate.Controls.Add(this.Btn_Wifi_DelCACertificate);
            this.Pnl_Wifi_CACertificate.Controls.Add(this.Btn_Wifi_ChoseCACertificate);
            this.Pnl_Wifi_CACertificate.Controls.Add(this.Tb_Wifi_CACertificate);
            this.Pnl_Wifi_CACertificate.Controls.Add(this.Lbl_CACertificate);
            this.Pnl_Wifi_CACertificate.Name = "Pnl_Wifi_CACertificate";
            // 
            // Btn_Wifi_DelCACertificate
            // 
            resources.ApplyResources(this.Btn_Wifi_DelCACertificate, "Btn_Wifi_DelCACertificate");
            this.Btn_Wifi_DelCACertificate.BackgroundImage = global::GoTool_2.Properties.Resources.cross;
            this.Btn_Wifi_DelCACertificate.Name = "Btn_Wifi_DelCACertificate";
            this.Btn_Wifi_DelCACertificate.UseVisualStyleBackColor = true;
            this.Btn_Wifi_DelCACertificate.Click += new System.EventHandler(this.Btn_Wifi_Del_Click);
            // 
            // Btn_Wifi_ChoseCACertificate
            // 
            resources.ApplyResources(this.Btn_Wifi_ChoseCACertificate, "Btn_Wifi_ChoseCACertificate");
            this.Btn_Wifi_ChoseCACertificate.BackgroundImage = global::GoTool_2.Properties.Resources.folder;
            this.Btn_Wifi_ChoseCACertificate.Name = "Btn_Wifi_ChoseCACertificate";
            this.Btn_Wifi_ChoseCACertificate.UseVisualStyleBackColor = true;
            this.Btn_Wifi_ChoseCACertificate.Click += new System.EventHandler(this.Btn_Wifi_ChoseCA_Click);
            // 
            // Tb_Wifi_CACertificate
            // 
            resources.ApplyResources(this.Tb_Wifi_CACertificate, "Tb_Wifi_CACertificate");
            this.Tb_Wifi_CACertificate.BackColor = System.Drawing.SystemColors.Info;
            this.Tb_Wifi_CACertificate.Name = "Tb_Wifi_CACertificate";
            this.Tb_Wifi_CACertificate.ReadOnly = true;
            // 
            // Lbl_CACertificate
            // 
            resources.ApplyResources(this.Lbl_CACertificate, "Lbl_CACertificate");
            this.Lbl_CACertificate.Name = "Lbl_CACertificate";
            // 
            // Pnl_Wifi_EAPPrivateKeyPassword
            // 
            resources.ApplyResources(this.Pnl_Wifi_EAPPrivateKeyPassword, "Pnl_Wifi_EAPPrivateKeyPassword");
            this.Pnl_Wifi_EAPPrivateKeyPassword.Controls.Add(this.Tb_Wifi_EAPPrivateKeyPassword);
            this.Pnl_Wifi_EAPPrivateKeyPassword.Controls.Add(this.Lbl_EAPPrivateKeyPassword);
            this.Pnl_Wifi_EAPPrivateKeyPassword.Name = "Pnl_Wifi_EAPPrivateKeyPassword";
            // 
            // Tb_Wifi_EAPPrivateKeyPassword
            // 
            resources.ApplyResources(this.Tb_Wifi_EAPPrivateKeyPassword, "Tb_Wifi_EAPPrivateKeyPassword");
            this.Tb_Wifi_EAPPrivateKeyPassword.Name = "Tb_Wifi_EAPPrivateKeyPassword";
            this.Tb_Wifi_EAPPrivateKeyPassword.UseSystemPasswordChar = true;
            // 
            // Lbl_EAPPrivateKeyPassword
            // 
            resources.ApplyResources(this.Lbl_EAPPrivateKeyPassword, "Lbl_EAPPrivateKeyPassword");
            this.Lbl_EAPPrivateKeyPassword.Name = "Lbl_EAPPrivateKeyPassword";
            // 
            // Tab_Wifi_Others
            // 
            this.Tab_Wifi_Others.BackColor = System.Drawing.Color.FromArgb(203, 203, 203);
            this.Tab_Wifi_Others.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.Tab_Wifi_Others, "Tab_Wifi_Others");
            this.Tab_Wifi_Others.Name = "Tab_Wifi_Others";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.Lbl_CountryCode, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.Lbl_RoamingThreshold, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.Num_Wifi_RoamingThreshold, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.Cbo_Wifi_CountryCode, 1, 1);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // Lbl_CountryCode
            // 
            resources.ApplyResources(this.Lbl_CountryCode, "Lbl_CountryCode");
            this.Lbl_CountryCode.Name = "Lbl_CountryCode";
            // 
            // Lbl_RoamingThreshold
            // 
            resources.ApplyResources(this.Lbl_RoamingThreshold, "Lbl_RoamingThreshold");
            this.Lbl_RoamingThreshold.Name = "Lbl_RoamingThreshold";
            // 
            // Num_Wifi_RoamingThreshold
            // 
            resources.ApplyResources(this.Num_Wifi_RoamingThreshold, "Num_Wifi_RoamingThreshold");
            this.Num_Wifi_RoamingThreshold.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.Num_Wifi_RoamingThreshold.Minimum = new decimal(new int[] { 99, 0, 0, -2147483648 });
            this.Num_Wifi_RoamingThreshold.Name = "Num_Wifi_RoamingThreshold";
            // 
            // Cbo_Wifi_CountryCode
            // 
            this.Cbo_Wifi_CountryCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.Cbo_Wifi_CountryCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Wifi_CountryCode.FormattingEnabled = true;
            this.Cbo_Wifi_CountryCode.Items.Add(this.Item_Wifi_CountyrCode1);
            this.Cbo_Wifi_CountryCode.Items.Add(this.Item_Wifi_CountyrCode2);
            this.Cbo_Wifi_CountryCode.Items.Add(this.Item_Wifi_CountyrCode3);
            resources.ApplyResources(this.Cbo_Wifi_CountryCode, "Cbo_Wifi_CountryCode");
            this.Cbo_Wifi_CountryCode.Name = "Cbo_Wifi_CountryCode";
            this.Cbo_Wifi_CountryCode.SkipBuildText = false;
            // 
            // Item_Wifi_CountyrCode1
            // 
            resources.ApplyResources(this.Item_Wifi_CountyrCode1, "Item_Wifi_CountyrCode1");
            this.Item_Wifi_CountyrCode1.Name = "Item_Wifi_CountyrCode1";
            // 
            // Item_Wifi_CountyrCode2
            // 
            resources.ApplyResources(this.Item_Wifi_CountyrCode2, "Item_Wifi_CountyrCode2");
            this.Item_Wifi_CountyrCode2.Name = "Item_Wifi_CountyrCode2";
            // 
            // Item_Wifi_CountyrCode3
            // 
            resources.ApplyResources(this.Item_Wifi_CountyrCode3, "Item_Wifi_CountyrCode3");
            this.Item_Wifi_CountyrCode3.Name = "Item_Wifi_CountyrCode3";
            // 
            // Item_Wifi_Property1
            // 
            resources.ApplyResources(this.Item_Wifi_Property1, "Item_Wifi_Property1");
            this.Item_Wifi_Property1.Name = "Item_Wifi_Property1";
            // 
            // Item_Wifi_Property2
            // 
            resources.ApplyResources(this.Item_Wifi_Property2, "Item_Wifi_Property2");
            this.Item_Wifi_Property2.Name = "Item_Wifi_Property2";
            // 
            // Item_Wifi_Property3
            // 
            resources.ApplyResources(this.Item_Wifi_Property3, "Item_Wifi_Property3");
            this.Item_Wifi_Property3.Name = "Item_Wifi_Property3";
            // 
            // Item_Wifi_Active2
            // 
            resources.ApplyResources(this.Item_Wifi_Active2, "Item_Wifi_Active2");
            this.Item_Wifi_Active2.Name = "Item_Wifi_Active2";
            // 
            // Item_Wifi_Active1
            // 
            resources.ApplyResources(this.Item_Wifi_Active1, "Item_Wifi_Active1");
            this.Item_Wifi_Active1.Name = "Item_Wifi_Active1";
            // 
            // Btn_Wifi_Set
            // 
            resources.ApplyResources(this.Btn_Wifi_Set, "Btn_Wifi_Set");
            this.Btn_Wifi_Set.Name = "Btn_Wifi_Set";
            this.Btn_Wifi_Set.UseVisualStyleBackColor = true;
            this.Btn_Wifi_Set.Click += new System.EventHandler(this.Btn_Set_Click);
            // 
            // Btn_Wifi_Get
            // 
            resources.ApplyResources(this.Btn_Wifi_Get, "Btn_Wifi_Get");
            this.Btn_Wifi_Get.Name = "Btn_Wifi_Get";
            this.Btn_Wifi_Get.UseVisualStyleBackColor = true;
            this.Btn_Wifi_Get.Click += new System.EventHandler(this.Btn_Get_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // WifiAdvancedSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Btn_Wifi_Set);
            this.Controls.Add(this.Btn_Wifi_Get);
            this.Controls.Add(this.TabC_Wifi);
            this.MinimizeBox = false;
            this.Name = "WifiAdvancedSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.WifiAdvancedSetting_Shown);
            this.TabC_Wifi.ResumeLayout(false);
            this.Tab_Wifi_Basic.ResumeLayout(false);
            this.Tab_Wifi_Basic.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Wifi_Port)).EndInit();
            this.Table_Wifi_StaticIP.ResumeLayout(false);
            this.Table_Wifi_StaticIP.PerformLayout();
            this.Tab_Wifi_Security.ResumeLayout(false);
            this.Grp_Wifi_Encryption.ResumeLayout(false);
            this.Pnl_Wifi_Security.ResumeLayout(false);
            this.Pnl_Wifi_Security.PerformLayout();
            this.Pnl_Wifi_Authentication.ResumeLayout(false);
            this.Pnl_Wifi_Authentication.PerformLayout();
            this.Pnl_Wifi_DefaultKey.ResumeLayout(false);
            this.Pnl_Wifi_DefaultKey.PerformLayout();
            this.Pnl_Wifi_WepKey1.ResumeLayout(false);
            this.Pnl_Wifi_WepKey1.PerformLayout();
            this.Pnl_Wifi_WepKey2.ResumeLayout(false);
            this.Pnl_Wifi_WepKey2.PerformLayout();
            this.Pnl_Wifi_WepKey3.ResumeLayout(false);
            this.Pnl_Wifi_WepKey3.PerformLayout();
            this.Pnl_Wifi_WepKey4.ResumeLayout(false);
            this.Pnl_Wifi_WepKey4.PerformLayout();
            this.Pnl_Wifi_PSKEncryption.ResumeLayout(false);
            this.Pnl_Wifi_PSKEncryption.PerformLayout();
            this.Pnl_Wifi_PSK.ResumeLayout(false);
            this.Pnl_Wifi_PSK.PerformLayout();
            this.Grp_Wifi_EAP.ResumeLayout(false);
            this.Pnl_Wifi_EAPMethod.ResumeLayout(false);
            this.Pnl_Wifi_EAPMethod.PerformLayout();
            this.Pnl_Wifi_EAPAccount.ResumeLayout(false);
            this.Pnl_Wifi_EAPAccount.PerformLayout();
            this.Pnl_Wifi_EAPPassword.ResumeLayout(false);
            this.Pnl_Wifi_EAPPassword.PerformLayout();
            this.Pnl_Wifi_Interval.ResumeLayout(false);
            this.Pnl_Wifi_Interval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Wifi_ReInterval)).EndInit();
            this.Pnl_Wifi_UserCA.ResumeLayout(false);
            this.Pnl_Wifi_UserCA.PerformLayout();
            this.Pnl_Wifi_PrivateKey.ResumeLayout(false);
            this.Pnl_Wifi_PrivateKey.PerformLayout();
            this.Pnl_Wifi_CACertificate.ResumeLayout(false);
            this.Pnl_Wifi_CACertificate.PerformLayout();
            this.Pnl_Wifi_EAPPrivateKeyPassword.ResumeLayout(false);
            this.Pnl_Wifi_EAPPrivateKeyPassword.PerformLayout();
            this.Tab_Wifi_Others.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Wifi_RoamingThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl TabC_Wifi;
        private System.Windows.Forms.TabPage Tab_Wifi_Basic;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TextBox Tb_Wifi_Alias;
        private System.Windows.Forms.Label Lbl_AliasName;
        private System.Windows.Forms.Label Lbl_Port;
        private System.Windows.Forms.Label Lbl_SSID;
        private System.Windows.Forms.Label Lbl_OperatingMode;
        private System.Windows.Forms.TextBox Tb_Wifi_SSID;
        private QLabelSDK.Component.ComboBoxPro Cbo_Wifi_Type;
        private System.Windows.Forms.NumericUpDown Num_Wifi_Port;
        private System.Windows.Forms.TableLayoutPanel Table_Wifi_StaticIP;
        private System.Windows.Forms.Label Lbl_DefaultGateway;
        private System.Windows.Forms.TextBox Tb_Wifi_IP;
        private System.Windows.Forms.TextBox Tb_Wifi_SubnetMask;
        private System.Windows.Forms.TextBox Tb_Wifi_DefaultGateway;
        private System.Windows.Forms.Label Lbl_IPAddress;
        private System.Windows.Forms.Label Lbl_SubnetMask;
        private System.Windows.Forms.RadioButton Rb_Wifi_IPbyStatic;
        private System.Windows.Forms.RadioButton Rb_Wifi_IPbyDHCP;
        private System.Windows.Forms.Button Btn_Wifi_ResetModule;
        private System.Windows.Forms.TabPage Tab_Wifi_Security;
        private System.Windows.Forms.FlowLayoutPanel Grp_Wifi_Encryption;
        private System.Windows.Forms.Panel Pnl_Wifi_Security;
        private QLabelSDK.Component.ComboBoxPro Cbo_Wifi_Security;
        private System.Windows.Forms.Label Lbl_Security;
        private System.Windows.Forms.Panel Pnl_Wifi_Authentication;
        private QLabelSDK.Component.ComboBoxPro Cbo_Wifi_Authentication;
        private System.Windows.Forms.Label Lbl_Authentication;
        private System.Windows.Forms.Panel Pnl_Wifi_DefaultKey;
        private QLabelSDK.Component.ComboBoxPro Cbo_Wifi_DefaultKey;
        private System.Windows.Forms.Label Lbl_DefaultKey;
        private System.Windows.Forms.Panel Pnl_Wifi_WepKey1;
        private QLabelSDK.Component.ComboBoxPro Cbo_Wifi_WepInputType1;
        private System.Windows.Forms.TextBox Tb_Wifi_WepKey1;
        private QLabelSDK.Component.ComboBoxPro Cbo_Wifi_WepKeybits1;
        private System.Windows.Forms.Label Lbl_WEPKey1;
        private System.Windows.Forms.Panel Pnl_Wifi_WepKey2;
        private QLabelSDK.Component.ComboBoxPro Cbo_Wifi_WepInputType2;
        private System.Windows.Forms.TextBox Tb_Wifi_WepKey2;
        private QLabelSDK.Component.ComboBoxPro Cbo_Wifi_WepKeybits2;
        private System.Windows.Forms.Label Lbl_WEPKey2;
        private System.Windows.Forms.Panel Pnl_Wifi_WepKey3;
        private QLabelSDK.Component.ComboBoxPro Cbo_Wifi_WepInputType3;
        private System.Windows.Forms.TextBox Tb_Wifi_WepKey3;
        private QLabelSDK.Component.ComboBoxPro Cbo_Wifi_WepKeybits3;
        private System.Windows.Forms.Label Lbl_WEPKey3;
        private System.Windows.Forms.Panel Pnl_Wifi_WepKey4;
        private QLabelSDK.Component.ComboBoxPro Cbo_Wifi_WepInputType4;
        private System.Windows.Forms.TextBox Tb_Wifi_WepKey4;
        private QLabelSDK.Component.ComboBoxPro Cbo_Wifi_WepKeybits4;
        private System.Windows.Forms.Label Lbl_WEPKey4;
        private System.Windows.Forms.Panel Pnl_Wifi_PSKEncryption;
        private QLabelSDK.Component.ComboBoxPro Cbo_Wifi_PSKEncryption;
        private System.Windows.Forms.Label Lbl_PSKEncryption;
        private System.Windows.Forms.Panel Pnl_Wifi_PSK;
        private System.Windows.Forms.TextBox Tb_Wifi_PSK;
        private System.Windows.Forms.Label Lbl_PSK;
        private System.Windows.Forms.FlowLayoutPanel Grp_Wifi_EAP;
        private System.Windows.Forms.Panel Pnl_Wifi_EAPMethod;
        private QLabelSDK.Component.ComboBoxPro Cbo_Wifi_EAPMethod;
        private System.Windows.Forms.Label Lbl_EAPMethod;
        private System.Windows.Forms.Panel Pnl_Wifi_EAPAccount;
        private System.Windows.Forms.TextBox Tb_Wifi_EAPAccount;
        private System.Windows.Forms.Label Lbl_EAPAccuont;
        private System.Windows.Forms.Panel Pnl_Wifi_EAPPassword;
        private System.Windows.Forms.TextBox Tb_Wifi_EAPPassword;
        private System.Windows.Forms.Label Lbl_EAPPassword;
        private System.Windows.Forms.Panel Pnl_Wifi_Interval;
        private System.Windows.Forms.NumericUpDown Num_Wifi_ReInterval;
        private System.Windows.Forms.Label Lbl_Interval;
        private System.Windows.Forms.Panel Pnl_Wifi_UserCA;
        private System.Windows.Forms.Button Btn_Wifi_DelUserCertificate;
        private System.Windows.Forms.Button Btn_Wifi_ChoseUserCertificate;
        private System.Windows.Forms.TextBox Tb_Wifi_UserCertificate;
        private System.Windows.Forms.Label Lbl_UserCA;
        private System.Windows.Forms.Panel Pnl_Wifi_PrivateKey;
        private System.Windows.Forms.Button Btn_Wifi_DelPrivateKey;
        private System.Windows.Forms.Button Btn_Wifi_ChosePrivateKey;
        private System.Windows.Forms.TextBox Tb_Wifi_PrivateKey;
        private System.Windows.Forms.Label Lbl_PrivateKey;
        private System.Windows.Forms.Panel Pnl_Wifi_CACertificate;
        private System.Windows.Forms.Button Btn_Wifi_DelCACertificate;
        private System.Windows.Forms.Button Btn_Wifi_ChoseCACertificate;
        private System.Windows.Forms.TextBox Tb_Wifi_CACertificate;
        private System.Windows.Forms.Label Lbl_CACertificate;
        private System.Windows.Forms.TabPage Tab_Wifi_Others;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label Lbl_CountryCode;
        private System.Windows.Forms.Label Lbl_RoamingThreshold;
        private System.Windows.Forms.NumericUpDown Num_Wifi_RoamingThreshold;
        private QLabelSDK.Component.ComboBoxPro Cbo_Wifi_CountryCode;
        private System.Windows.Forms.Button Btn_Wifi_Set;
        private System.Windows.Forms.Button Btn_Wifi_Get;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Type_StationMode;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Type_AdHoc;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Type_APMode;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Active1;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Active2;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Security_None;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Security_WEP;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Security_WPA;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Security_WPA2;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Security_MIX;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Security_WPAx;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Security_WPA2x;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Security_WEPx;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Authentication_Open;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Authentication_Shared;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Authentication_Auto;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_DefaultKey1;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_DefaultKey2;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_DefaultKey3;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_DefaultKey4;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepKey11;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepKey12;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepKey13;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepKey21;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepKey22;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepKey23;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepKey31;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepKey32;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepKey33;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepKey41;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepKey42;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepKey43;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepInputType11;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepInputType12;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepInputType21;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepInputType22;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepInputType31;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepInputType32;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepInputType41;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_WepInputType42;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_PSKEncryption_TKIP;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_PSKEncryption_AES;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_PSKEncryption_Auto;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_EAPMethod_Disable;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_EAPMethod_TLS;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_EAPMethod_PEAP;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_EAPMethod_MSCHAPv2;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_EAPMethod_TTLS;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Property1;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Property2;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_Property3;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_CountyrCode1;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_CountyrCode2;
        private QLabelSDK.Component.ComboItemPro Item_Wifi_CountyrCode3;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel Pnl_Wifi_EAPPrivateKeyPassword;
        private System.Windows.Forms.TextBox Tb_Wifi_EAPPrivateKeyPassword;
        private System.Windows.Forms.Label Lbl_EAPPrivateKeyPassword;
    }
}

namespace GoTool_2
{
    partial class GoToolbox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoToolbox));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Grid_Printer = new System.Windows.Forms.DataGridView();
            this.Col_Interface = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DPI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_USB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_MAC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_IP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Config = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Btn_Connect = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.Btn_Rescan = new System.Windows.Forms.Button();
            this.Msg_ScanningPort = new System.Windows.Forms.ColumnHeader();
            this.Msg_ScanComplete = new System.Windows.Forms.ColumnHeader();
            this.Msg_Buzzer = new System.Windows.Forms.ColumnHeader();
            this.listView1 = new System.Windows.Forms.ListView();
            this.Cbo_SearchCOMBaudrate = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Cbo_SearchType = new System.Windows.Forms.ComboBox();
            this.Pnl_Search = new System.Windows.Forms.Panel();
            this.Pnl_Network = new System.Windows.Forms.Panel();
            this.Num_ManualPort = new System.Windows.Forms.NumericUpDown();
            this.Tb_ManualIP = new System.Windows.Forms.TextBox();
            this.Pnl_COM = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.Cbo_ManualCOMBaudrate = new System.Windows.Forms.ComboBox();
            this.Cbo_ManualCOM = new System.Windows.Forms.ComboBox();
            this.Rb_ManualNetwork = new System.Windows.Forms.RadioButton();
            this.Rb_ManualCOM = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Rb_ManualUSB = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.Cbo_ManualUSB = new System.Windows.Forms.ComboBox();
            this.TabC_Main = new System.Windows.Forms.TabControl();
            this.TabPage_Search = new System.Windows.Forms.TabPage();
            this.TabPage_Manual = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Printer)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.Pnl_Search.SuspendLayout();
            this.Pnl_Network.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_ManualPort)).BeginInit();
            this.Pnl_COM.SuspendLayout();
            this.panel2.SuspendLayout();
            this.TabC_Main.SuspendLayout();
            this.TabPage_Search.SuspendLayout();
            this.TabPage_Manual.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Grid_Printer
            // 
            this.Grid_Printer.AllowUserToAddRows = false;
            this.Grid_Printer.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.Grid_Printer, "Grid_Printer");
            this.Grid_Printer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid_Printer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Interface,
            this.Col_Model,
            this.Col_DPI,
            this.Col_USB,
            this.Col_MAC,
            this.Col_IP,
            this.Col_Port,
            this.Col_Config});
            this.Grid_Printer.MultiSelect = false;
            this.Grid_Printer.Name = "Grid_Printer";
            this.Grid_Printer.ReadOnly = true;
            this.Grid_Printer.RowTemplate.Height = 24;
            this.Grid_Printer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid_Printer.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // Col_Interface
            // 
            resources.ApplyResources(this.Col_Interface, "Col_Interface");
            this.Col_Interface.Name = "Col_Interface";
            this.Col_Interface.ReadOnly = true;
            // 
            // Col_Model
            // 
            this.Col_Model.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.Col_Model, "Col_Model");
            this.Col_Model.Name = "Col_Model";
            this.Col_Model.ReadOnly = true;
            this.Col_Model.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Col_DPI
            // 
            resources.ApplyResources(this.Col_DPI, "Col_DPI");
            this.Col_DPI.Name = "Col_DPI";
            this.Col_DPI.ReadOnly = true;
            // 
            // Col_USB
            // 
            this.Col_USB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.Col_USB, "Col_USB");
            this.Col_USB.Name = "Col_USB";
            this.Col_USB.ReadOnly = true;
            this.Col_USB.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Col_MAC
            // 
            resources.ApplyResources(this.Col_MAC, "Col_MAC");
            this.Col_MAC.Name = "Col_MAC";
            this.Col_MAC.ReadOnly = true;
            // 
            // Col_IP
            // 
            resources.ApplyResources(this.Col_IP, "Col_IP");
            this.Col_IP.Name = "Col_IP";
            this.Col_IP.ReadOnly = true;
            // 
            // Col_Port
            // 
            resources.ApplyResources(this.Col_Port, "Col_Port");
            this.Col_Port.Name = "Col_Port";
            this.Col_Port.ReadOnly = true;
            // 
            // Col_Config
            // 
            resources.ApplyResources(this.Col_Config, "Col_Config");
            this.Col_Config.Name = "Col_Config";
            this.Col_Config.ReadOnly = true;
            this.Col_Config.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_Config.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Btn_Connect
            // 
            resources.ApplyResources(this.Btn_Connect, "Btn_Connect");
            this.Btn_Connect.Name = "Btn_Connect";
            this.Btn_Connect.UseVisualStyleBackColor = true;
            this.Btn_Connect.Click += new System.EventHandler(this.Btn_Connect_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            resources.ApplyResources(this.statusLabel, "statusLabel");
            // 
            // Btn_Rescan
            // 
            resources.ApplyResources(this.Btn_Rescan, "Btn_Rescan");
            this.Btn_Rescan.Name = "Btn_Rescan";
            this.Btn_Rescan.UseVisualStyleBackColor = true;
            this.Btn_Rescan.Click += new System.EventHandler(this.Btn_Rescan_Click);
            // 
            // Msg_ScanningPort
            // 
            resources.ApplyResources(this.Msg_ScanningPort, "Msg_ScanningPort");
            // 
            // Msg_ScanComplete
            // 
            resources.ApplyResources(this.Msg_ScanComplete, "Msg_ScanComplete");
            // 
            // Msg_Buzzer
            // 
            resources.ApplyResources(this.Msg_Buzzer, "Msg_Buzzer");
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Msg_ScanningPort,
            this.Msg_ScanComplete,
            this.Msg_Buzzer});
            this.listView1.HideSelection = false;
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            // 
            // Cbo_SearchCOMBaudrate
            // 
            this.Cbo_SearchCOMBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_SearchCOMBaudrate.FormattingEnabled = true;
            this.Cbo_SearchCOMBaudrate.Items.AddRange(new object[] {
            resources.GetString("Cbo_SearchCOMBaudrate.Items"),
            resources.GetString("Cbo_SearchCOMBaudrate.Items1"),
            resources.GetString("Cbo_SearchCOMBaudrate.Items2"),
            resources.GetString("Cbo_SearchCOMBaudrate.Items3"),
            resources.GetString("Cbo_SearchCOMBaudrate.Items4"),
            resources.GetString("Cbo_SearchCOMBaudrate.Items5")});
            resources.ApplyResources(this.Cbo_SearchCOMBaudrate, "Cbo_SearchCOMBaudrate");
            this.Cbo_SearchCOMBaudrate.Name = "Cbo_SearchCOMBaudrate";
            this.Cbo_SearchCOMBaudrate.SelectedIndexChanged += new System.EventHandler(this.Cbo_COMBaudrate_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Cbo_SearchType
            // 
            this.Cbo_SearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_SearchType.FormattingEnabled = true;
            this.Cbo_SearchType.Items.AddRange(new object[] {
            resources.GetString("Cbo_SearchType.Items"),
            resources.GetString("Cbo_SearchType.Items1"),
            resources.GetString("Cbo_SearchType.Items2"),
            resources.GetString("Cbo_SearchType.Items3")});
            resources.ApplyResources(this.Cbo_SearchType, "Cbo_SearchType");
            this.Cbo_SearchType.Name = "Cbo_SearchType";
            this.Cbo_SearchType.SelectedIndexChanged += new System.EventHandler(this.Cbo_COMBaudrate_SelectedIndexChanged);
            // 
            // Pnl_Search
            // 
            this.Pnl_Search.Controls.Add(this.Cbo_SearchCOMBaudrate);
            this.Pnl_Search.Controls.Add(this.label1);
            this.Pnl_Search.Controls.Add(this.Cbo_SearchType);
            this.Pnl_Search.Controls.Add(this.Btn_Rescan);
            resources.ApplyResources(this.Pnl_Search, "Pnl_Search");
            this.Pnl_Search.Name = "Pnl_Search";
            // 
            // Pnl_Network
            // 
            this.Pnl_Network.Controls.Add(this.Num_ManualPort);
            this.Pnl_Network.Controls.Add(this.Tb_ManualIP);
            resources.ApplyResources(this.Pnl_Network, "Pnl_Network");
            this.Pnl_Network.Name = "Pnl_Network";
            // 
            // Num_ManualPort
            // 
            resources.ApplyResources(this.Num_ManualPort, "Num_ManualPort");
            this.Num_ManualPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.Num_ManualPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Num_ManualPort.Name = "Num_ManualPort";
            this.Num_ManualPort.Value = new decimal(new int[] {
            9100,
            0,
            0,
            0});
            // 
            // Tb_ManualIP
            // 
            resources.ApplyResources(this.Tb_ManualIP, "Tb_ManualIP");
            this.Tb_ManualIP.Name = "Tb_ManualIP";
            // 
            // Pnl_COM
            // 
            this.Pnl_COM.Controls.Add(this.label2);
            this.Pnl_COM.Controls.Add(this.Cbo_ManualCOMBaudrate);
            this.Pnl_COM.Controls.Add(this.Cbo_ManualCOM);
            resources.ApplyResources(this.Pnl_COM, "Pnl_COM");
            this.Pnl_COM.Name = "Pnl_COM";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // Cbo_ManualCOMBaudrate
            // 
            this.Cbo_ManualCOMBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_ManualCOMBaudrate.FormattingEnabled = true;
            this.Cbo_ManualCOMBaudrate.Items.AddRange(new object[] {
            resources.GetString("Cbo_ManualCOMBaudrate.Items"),
            resources.GetString("Cbo_ManualCOMBaudrate.Items1"),
            resources.GetString("Cbo_ManualCOMBaudrate.Items2"),
            resources.GetString("Cbo_ManualCOMBaudrate.Items3"),
            resources.GetString("Cbo_ManualCOMBaudrate.Items4"),
            resources.GetString("Cbo_ManualCOMBaudrate.Items5")});
            resources.ApplyResources(this.Cbo_ManualCOMBaudrate, "Cbo_ManualCOMBaudrate");
            this.Cbo_ManualCOMBaudrate.Name = "Cbo_ManualCOMBaudrate";
            this.Cbo_ManualCOMBaudrate.SelectedIndexChanged += new System.EventHandler(this.Cbo_COMBaudrate_SelectedIndexChanged);
            // 
            // Cbo_ManualCOM
            // 
            this.Cbo_ManualCOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_ManualCOM.FormattingEnabled = true;
            resources.ApplyResources(this.Cbo_ManualCOM, "Cbo_ManualCOM");
            this.Cbo_ManualCOM.Name = "Cbo_ManualCOM";
            // 
            // Rb_ManualNetwork
            // 
            resources.ApplyResources(this.Rb_ManualNetwork, "Rb_ManualNetwork");
            this.Rb_ManualNetwork.Name = "Rb_ManualNetwork";
            this.Rb_ManualNetwork.TabStop = true;
            this.Rb_ManualNetwork.UseVisualStyleBackColor = true;
            this.Rb_ManualNetwork.CheckedChanged += new System.EventHandler(this.Rb_Checked_Changed);
            // 
            // Rb_ManualCOM
            // 
            resources.ApplyResources(this.Rb_ManualCOM, "Rb_ManualCOM");
            this.Rb_ManualCOM.Name = "Rb_ManualCOM";
            this.Rb_ManualCOM.TabStop = true;
            this.Rb_ManualCOM.UseVisualStyleBackColor = true;
            this.Rb_ManualCOM.CheckedChanged += new System.EventHandler(this.Rb_Checked_Changed);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.Rb_ManualUSB);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.Cbo_ManualUSB);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.Rb_ManualCOM);
            this.panel2.Controls.Add(this.Pnl_Network);
            this.panel2.Controls.Add(this.Rb_ManualNetwork);
            this.panel2.Controls.Add(this.Pnl_COM);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // Rb_ManualUSB
            // 
            resources.ApplyResources(this.Rb_ManualUSB, "Rb_ManualUSB");
            this.Rb_ManualUSB.Name = "Rb_ManualUSB";
            this.Rb_ManualUSB.TabStop = true;
            this.Rb_ManualUSB.UseVisualStyleBackColor = true;
            this.Rb_ManualUSB.CheckedChanged += new System.EventHandler(this.Rb_Checked_Changed);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // Cbo_ManualUSB
            // 
            this.Cbo_ManualUSB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_ManualUSB.FormattingEnabled = true;
            resources.ApplyResources(this.Cbo_ManualUSB, "Cbo_ManualUSB");
            this.Cbo_ManualUSB.Name = "Cbo_ManualUSB";
            // 
            // TabC_Main
            // 
            resources.ApplyResources(this.TabC_Main, "TabC_Main");
            this.TabC_Main.Controls.Add(this.TabPage_Search);
            this.TabC_Main.Controls.Add(this.TabPage_Manual);
            this.TabC_Main.Name = "TabC_Main";
            this.TabC_Main.SelectedIndex = 0;
            this.TabC_Main.SelectedIndexChanged += new System.EventHandler(this.TabC_Main_SelectedIndexChanged);
            // 
            // TabPage_Search
            // 
            this.TabPage_Search.Controls.Add(this.listView1);
            this.TabPage_Search.Controls.Add(this.Grid_Printer);
            resources.ApplyResources(this.TabPage_Search, "TabPage_Search");
            this.TabPage_Search.Name = "TabPage_Search";
            this.TabPage_Search.UseVisualStyleBackColor = true;
            // 
            // TabPage_Manual
            // 
            this.TabPage_Manual.Controls.Add(this.panel2);
            resources.ApplyResources(this.TabPage_Manual, "TabPage_Manual");
            this.TabPage_Manual.Name = "TabPage_Manual";
            this.TabPage_Manual.UseVisualStyleBackColor = true;
            // 
            // GoToolbox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Pnl_Search);
            this.Controls.Add(this.TabC_Main);
            this.Controls.Add(this.Btn_Connect);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MinimizeBox = false;
            this.Name = "GoToolbox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScanPrinter_FormClosing);
            this.Load += new System.EventHandler(this.ScanPrinter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Printer)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.Pnl_Search.ResumeLayout(false);
            this.Pnl_Search.PerformLayout();
            this.Pnl_Network.ResumeLayout(false);
            this.Pnl_Network.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_ManualPort)).EndInit();
            this.Pnl_COM.ResumeLayout(false);
            this.Pnl_COM.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.TabC_Main.ResumeLayout(false);
            this.TabPage_Search.ResumeLayout(false);
            this.TabPage_Manual.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridView Grid_Printer;
        private System.Windows.Forms.Button Btn_Connect;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.Button Btn_Rescan;
        private System.Windows.Forms.ColumnHeader Msg_ScanningPort;
        private System.Windows.Forms.ColumnHeader Msg_ScanComplete;
        private System.Windows.Forms.ColumnHeader Msg_Buzzer;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ComboBox Cbo_SearchCOMBaudrate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Interface;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DPI;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_USB;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_MAC;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_IP;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Port;
        private System.Windows.Forms.DataGridViewButtonColumn Col_Config;
        private System.Windows.Forms.ComboBox Cbo_SearchType;
        private System.Windows.Forms.Panel Pnl_Search;
        private System.Windows.Forms.RadioButton Rb_ManualNetwork;
        private System.Windows.Forms.RadioButton Rb_ManualCOM;
        private System.Windows.Forms.Panel Pnl_Network;
        private System.Windows.Forms.Panel Pnl_COM;
        private System.Windows.Forms.TextBox Tb_ManualIP;
        private System.Windows.Forms.ComboBox Cbo_ManualCOM;
        private System.Windows.Forms.NumericUpDown Num_ManualPort;
        private System.Windows.Forms.ComboBox Cbo_ManualCOMBaudrate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton Rb_ManualUSB;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox Cbo_ManualUSB;
        private System.Windows.Forms.TabControl TabC_Main;
        private System.Windows.Forms.TabPage TabPage_Search;
        private System.Windows.Forms.TabPage TabPage_Manual;
    }
}

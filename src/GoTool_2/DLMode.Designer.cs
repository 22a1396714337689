namespace GoTool_2
{
    partial class DLMode
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 不要使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLMode));
            this.Btn_Send = new System.Windows.Forms.Button();
            this.Tb_Receive = new System.Windows.Forms.TextBox();
            this.Tb_Send = new System.Windows.Forms.TextBox();
            this.Btn_Clear = new System.Windows.Forms.Button();
            this.Cbo_Commands = new System.Windows.Forms.ComboBox();
            this.Cbo_USBPrinter = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // Btn_Send
            // 
            resources.ApplyResources(this.Btn_Send, "Btn_Send");
            this.Btn_Send.Name = "Btn_Send";
            this.Btn_Send.UseVisualStyleBackColor = true;
            this.Btn_Send.Click += new System.EventHandler(this.Btn_Send_Click);
            // 
            // Tb_Receive
            // 
            resources.ApplyResources(this.Tb_Receive, "Tb_Receive");
            this.Tb_Receive.BackColor = System.Drawing.SystemColors.Info;
            this.Tb_Receive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Tb_Receive.Name = "Tb_Receive";
            this.Tb_Receive.ReadOnly = true;
            // 
            // Tb_Send
            // 
            this.Tb_Send.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.Tb_Send, "Tb_Send");
            this.Tb_Send.Name = "Tb_Send";
            // 
            // Btn_Clear
            // 
            resources.ApplyResources(this.Btn_Clear, "Btn_Clear");
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.UseVisualStyleBackColor = true;
            this.Btn_Clear.Click += new System.EventHandler(this.Btn_Clear_Click);
            // 
            // Cbo_Commands
            // 
            this.Cbo_Commands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Cbo_Commands, "Cbo_Commands");
            this.Cbo_Commands.FormattingEnabled = true;
            this.Cbo_Commands.Items.AddRange(new object[] {
            resources.GetString("Cbo_Commands.Items"),
            resources.GetString("Cbo_Commands.Items1")});
            this.Cbo_Commands.Name = "Cbo_Commands";
            this.Cbo_Commands.SelectedIndexChanged += new System.EventHandler(this.Cbo_Commands_SelectedIndexChanged);
            // 
            // Cbo_USBPrinter
            // 
            this.Cbo_USBPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_USBPrinter.FormattingEnabled = true;
            resources.ApplyResources(this.Cbo_USBPrinter, "Cbo_USBPrinter");
            this.Cbo_USBPrinter.Name = "Cbo_USBPrinter";
            // 
            // DLMode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Cbo_USBPrinter);
            this.Controls.Add(this.Cbo_Commands);
            this.Controls.Add(this.Tb_Send);
            this.Controls.Add(this.Tb_Receive);
            this.Controls.Add(this.Btn_Clear);
            this.Controls.Add(this.Btn_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MinimizeBox = false;
            this.Name = "DLMode";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DLMode_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button Btn_Send;
        private System.Windows.Forms.TextBox Tb_Receive;
        private System.Windows.Forms.TextBox Tb_Send;
        private System.Windows.Forms.Button Btn_Clear;
        private System.Windows.Forms.ComboBox Cbo_Commands;
        private System.Windows.Forms.ComboBox Cbo_USBPrinter;
    }
}

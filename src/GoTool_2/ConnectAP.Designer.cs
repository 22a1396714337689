namespace GoTool_2
{
    partial class ConnectAP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoTool_2.ConnectAP));
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Btn_Connect = new System.Windows.Forms.Button();
            this.Tb_APName = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Pnl_Password = new System.Windows.Forms.Panel();
            this.Tb_Password = new System.Windows.Forms.TextBox();
            this.Lbl_Password = new System.Windows.Forms.Label();
            this.Pnl_Authentication = new System.Windows.Forms.Panel();
            this.Cbo_Authentication = new System.Windows.Forms.ComboBox();
            this.Lbl_Authentication = new System.Windows.Forms.Label();
            this.Pnl_Index = new System.Windows.Forms.Panel();
            this.Cbo_Index = new System.Windows.Forms.ComboBox();
            this.Lbl_Index = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.Pnl_Password.SuspendLayout();
            this.Pnl_Authentication.SuspendLayout();
            this.Pnl_Index.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Cancel
            // 
            resources.ApplyResources(this.Btn_Cancel, "Btn_Cancel");
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_Connect
            // 
            resources.ApplyResources(this.Btn_Connect, "Btn_Connect");
            this.Btn_Connect.Name = "Btn_Connect";
            this.Btn_Connect.UseVisualStyleBackColor = true;
            this.Btn_Connect.Click += new System.EventHandler(this.Btn_Connect_Click);
            // 
            // Tb_APName
            // 
            resources.ApplyResources(this.Tb_APName, "Tb_APName");
            this.Tb_APName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Tb_APName.Name = "Tb_APName";
            this.Tb_APName.ReadOnly = true;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.Pnl_Password);
            this.flowLayoutPanel1.Controls.Add(this.Pnl_Authentication);
            this.flowLayoutPanel1.Controls.Add(this.Pnl_Index);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // Pnl_Password
            // 
            resources.ApplyResources(this.Pnl_Password, "Pnl_Password");
            this.Pnl_Password.Controls.Add(this.Tb_Password);
            this.Pnl_Password.Controls.Add(this.Lbl_Password);
            this.Pnl_Password.Name = "Pnl_Password";
            // 
            // Tb_Password
            // 
            resources.ApplyResources(this.Tb_Password, "Tb_Password");
            this.Tb_Password.Name = "Tb_Password";
            this.Tb_Password.UseSystemPasswordChar = true;
            this.Tb_Password.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ShowPassword_MouseDown);
            this.Tb_Password.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowPassword_MouseUp);
            // 
            // Lbl_Password
            // 
            resources.ApplyResources(this.Lbl_Password, "Lbl_Password");
            this.Lbl_Password.Name = "Lbl_Password";
            // 
            // Pnl_Authentication
            // 
            resources.ApplyResources(this.Pnl_Authentication, "Pnl_Authentication");
            this.Pnl_Authentication.Controls.Add(this.Cbo_Authentication);
            this.Pnl_Authentication.Controls.Add(this.Lbl_Authentication);
            this.Pnl_Authentication.Name = "Pnl_Authentication";
            // 
            // Cbo_Authentication
            // 
            resources.ApplyResources(this.Cbo_Authentication, "Cbo_Authentication");
            this.Cbo_Authentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Authentication.FormattingEnabled = true;
            this.Cbo_Authentication.Items.AddRange(new object[] {
            resources.GetString("Cbo_Authentication.Items"),
            resources.GetString("Cbo_Authentication.Items1")});
            this.Cbo_Authentication.Name = "Cbo_Authentication";
            // 
            // Lbl_Authentication
            // 
            resources.ApplyResources(this.Lbl_Authentication, "Lbl_Authentication");
            this.Lbl_Authentication.Name = "Lbl_Authentication";
            // 
            // Pnl_Index
            // 
            resources.ApplyResources(this.Pnl_Index, "Pnl_Index");
            this.Pnl_Index.Controls.Add(this.Cbo_Index);
            this.Pnl_Index.Controls.Add(this.Lbl_Index);
            this.Pnl_Index.Name = "Pnl_Index";
            // 
            // Cbo_Index
            // 
            resources.ApplyResources(this.Cbo_Index, "Cbo_Index");
            this.Cbo_Index.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_Index.FormattingEnabled = true;
            this.Cbo_Index.Items.AddRange(new object[] {
            resources.GetString("Cbo_Index.Items"),
            resources.GetString("Cbo_Index.Items1"),
            resources.GetString("Cbo_Index.Items2"),
            resources.GetString("Cbo_Index.Items3")});
            this.Cbo_Index.Name = "Cbo_Index";
            // 
            // Lbl_Index
            // 
            resources.ApplyResources(this.Lbl_Index, "Lbl_Index");
            this.Lbl_Index.Name = "Lbl_Index";
            // 
            // ConnectAP
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.Tb_APName);
            this.Controls.Add(this.Btn_Connect);
            this.Controls.Add(this.Btn_Cancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectAP";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.Pnl_Password.ResumeLayout(false);
            this.Pnl_Password.PerformLayout();
            this.Pnl_Authentication.ResumeLayout(false);
            this.Pnl_Authentication.PerformLayout();
            this.Pnl_Index.ResumeLayout(false);
            this.Pnl_Index.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Button Btn_Connect;
        private System.Windows.Forms.TextBox Tb_APName;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel Pnl_Index;
        private System.Windows.Forms.Panel Pnl_Password;
        private System.Windows.Forms.Label Lbl_Index;
        private System.Windows.Forms.TextBox Tb_Password;
        private System.Windows.Forms.Label Lbl_Password;
        private System.Windows.Forms.Panel Pnl_Authentication;
        private System.Windows.Forms.Label Lbl_Authentication;
        private System.Windows.Forms.ComboBox Cbo_Authentication;
        private System.Windows.Forms.ComboBox Cbo_Index;
    }
}

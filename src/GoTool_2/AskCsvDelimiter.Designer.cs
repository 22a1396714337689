namespace GoTool_2
{
    partial class AskCsvDelimiter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AskCsvDelimiter));
            this.Lbl_Delimiter = new System.Windows.Forms.Label();
            this.Cbo_Delimiter = new System.Windows.Forms.ComboBox();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Lbl_Delimiter
            // 
            resources.ApplyResources(this.Lbl_Delimiter, "Lbl_Delimiter");
            this.Lbl_Delimiter.Name = "Lbl_Delimiter";
            // 
            // Cbo_Delimiter
            // 
            resources.ApplyResources(this.Cbo_Delimiter, "Cbo_Delimiter");
            this.Cbo_Delimiter.FormattingEnabled = true;
            this.Cbo_Delimiter.Items.AddRange(new object[] {
            resources.GetString("Cbo_Delimiter.Items"),
            resources.GetString("Cbo_Delimiter.Items1"),
            resources.GetString("Cbo_Delimiter.Items2"),
            resources.GetString("Cbo_Delimiter.Items3")});
            this.Cbo_Delimiter.Name = "Cbo_Delimiter";
            // 
            // Btn_OK
            // 
            resources.ApplyResources(this.Btn_OK, "Btn_OK");
            this.Btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            // 
            // Btn_Cancel
            // 
            resources.ApplyResources(this.Btn_Cancel, "Btn_Cancel");
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // AskCsvDelimiter
            // 
            this.AcceptButton = this.Btn_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Cancel;
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Cbo_Delimiter);
            this.Controls.Add(this.Lbl_Delimiter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AskCsvDelimiter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Lbl_Delimiter;
        internal System.Windows.Forms.ComboBox Cbo_Delimiter;
        private System.Windows.Forms.Button Btn_OK;
        private System.Windows.Forms.Button Btn_Cancel;
    }
}

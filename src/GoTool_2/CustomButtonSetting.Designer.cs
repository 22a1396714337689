namespace GoTool_2
{
    partial class CustomButtonSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomButtonSetting));
            this.Grid_Buttons = new System.Windows.Forms.DataGridView();
            this.Col_DisplayText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Command = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Btn_Add = new System.Windows.Forms.Button();
            this.Btn_Remove = new System.Windows.Forms.Button();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Buttons)).BeginInit();
            this.SuspendLayout();
            // 
            // Grid_Buttons
            // 
            this.Grid_Buttons.AllowUserToAddRows = false;
            this.Grid_Buttons.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid_Buttons.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_DisplayText,
            this.Col_Command});
            resources.ApplyResources(this.Grid_Buttons, "Grid_Buttons");
            this.Grid_Buttons.MultiSelect = false;
            this.Grid_Buttons.Name = "Grid_Buttons";
            this.Grid_Buttons.RowHeadersVisible = false;
            // 
            // Col_DisplayText
            // 
            resources.ApplyResources(this.Col_DisplayText, "Col_DisplayText");
            this.Col_DisplayText.Name = "Col_DisplayText";
            // 
            // Col_Command
            // 
            resources.ApplyResources(this.Col_Command, "Col_Command");
            this.Col_Command.Name = "Col_Command";
            // 
            // Btn_Add
            // 
            resources.ApplyResources(this.Btn_Add, "Btn_Add");
            this.Btn_Add.Name = "Btn_Add";
            this.Btn_Add.UseVisualStyleBackColor = true;
            this.Btn_Add.Click += new System.EventHandler(this.Btn_Add_Click);
            // 
            // Btn_Remove
            // 
            resources.ApplyResources(this.Btn_Remove, "Btn_Remove");
            this.Btn_Remove.Name = "Btn_Remove";
            this.Btn_Remove.UseVisualStyleBackColor = true;
            this.Btn_Remove.Click += new System.EventHandler(this.Btn_Remove_Click);
            // 
            // Btn_OK
            // 
            resources.ApplyResources(this.Btn_OK, "Btn_OK");
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.Btn_Cancel, "Btn_Cancel");
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // CustomButtonSetting
            // 
            this.CancelButton = this.Btn_Cancel;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Grid_Buttons);
            this.Controls.Add(this.Btn_Add);
            this.Controls.Add(this.Btn_Remove);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomButtonSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Buttons)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView Grid_Buttons;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DisplayText;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Command;
        private System.Windows.Forms.Button Btn_Add;
        private System.Windows.Forms.Button Btn_Remove;
        private System.Windows.Forms.Button Btn_OK;
        private System.Windows.Forms.Button Btn_Cancel;
    }
}

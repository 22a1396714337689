namespace Sensor_Tool
{
    partial class SensorTool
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SensorTool));
            this.Btn_Sensor = new System.Windows.Forms.Button();
            this.Tb_Sensor = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // Btn_Sensor
            // 
            this.Btn_Sensor.BackColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.Btn_Sensor, "Btn_Sensor");
            this.Btn_Sensor.Name = "Btn_Sensor";
            this.Btn_Sensor.UseVisualStyleBackColor = false;
            this.Btn_Sensor.Click += new System.EventHandler(this.Btn_Sensor_Click);
            // 
            // Tb_Sensor
            // 
            resources.ApplyResources(this.Tb_Sensor, "Tb_Sensor");
            this.Tb_Sensor.BackColor = System.Drawing.SystemColors.Info;
            this.Tb_Sensor.Name = "Tb_Sensor";
            this.Tb_Sensor.ReadOnly = true;
            // 
            // SensorTool
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Btn_Sensor);
            this.Controls.Add(this.Tb_Sensor);
            this.MinimizeBox = false;
            this.Name = "SensorTool";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button Btn_Sensor;
        private System.Windows.Forms.TextBox Tb_Sensor;
    }
}

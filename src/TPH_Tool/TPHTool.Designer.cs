namespace TPH_Tool
{
    partial class TPHTool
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TPHTool));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.Grp_UsbStr = new System.Windows.Forms.GroupBox();
            this.Cbo_USBPrinter = new System.Windows.Forms.ComboBox();
            this.label_datetime = new System.Windows.Forms.Label();
            this.text_tph = new System.Windows.Forms.TextBox();
            this.Lbl_DataRead = new System.Windows.Forms.Label();
            this.Timer_ReadData = new System.Windows.Forms.Timer(this.components);
            this.Grp_Send = new System.Windows.Forms.GroupBox();
            this.label_lower = new System.Windows.Forms.Label();
            this.label_upper = new System.Windows.Forms.Label();
            this.label_baddot = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label_busy = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label_Y = new System.Windows.Forms.Label();
            this.label_X = new System.Windows.Forms.Label();
            this.label_num = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label_avg = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label_min = new System.Windows.Forms.Label();
            this.label_max = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.Btn_TPH = new System.Windows.Forms.Button();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.Rich_Reply = new System.Windows.Forms.RichTextBox();
            this.Txt_Info = new System.Windows.Forms.TextBox();
            this.Btn_Copy = new System.Windows.Forms.Button();
            this.textBox_baddot = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label12 = new System.Windows.Forms.Label();
            this.Grp_UsbStr.SuspendLayout();
            this.Grp_Send.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // Grp_UsbStr
            // 
            resources.ApplyResources(this.Grp_UsbStr, "Grp_UsbStr");
            this.Grp_UsbStr.Controls.Add(this.Cbo_USBPrinter);
            this.Grp_UsbStr.Controls.Add(this.label_datetime);
            this.Grp_UsbStr.Controls.Add(this.text_tph);
            this.Grp_UsbStr.Controls.Add(this.Lbl_DataRead);
            this.Grp_UsbStr.Name = "Grp_UsbStr";
            this.Grp_UsbStr.TabStop = false;
            // 
            // Cbo_USBPrinter
            // 
            resources.ApplyResources(this.Cbo_USBPrinter, "Cbo_USBPrinter");
            this.Cbo_USBPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_USBPrinter.FormattingEnabled = true;
            this.Cbo_USBPrinter.Name = "Cbo_USBPrinter";
            this.Cbo_USBPrinter.SelectedIndexChanged += new System.EventHandler(this.Cbo_USBPrinter_SelectedIndexChanged);
            // 
            // label_datetime
            // 
            resources.ApplyResources(this.label_datetime, "label_datetime");
            this.label_datetime.Name = "label_datetime";
            // 
            // text_tph
            // 
            resources.ApplyResources(this.text_tph, "text_tph");
            this.text_tph.Name = "text_tph";
            this.text_tph.ReadOnly = true;
            // 
            // Lbl_DataRead
            // 
            this.Lbl_DataRead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.Lbl_DataRead, "Lbl_DataRead");
            this.Lbl_DataRead.Name = "Lbl_DataRead";
            // 
            // Timer_ReadData
            // 
            this.Timer_ReadData.Interval = 250;
            this.Timer_ReadData.Tick += new System.EventHandler(this.Timer_ReadData_Tick);
            // 
            // Grp_Send
            // 
            resources.ApplyResources(this.Grp_Send, "Grp_Send");
            this.Grp_Send.Controls.Add(this.label_lower);
            this.Grp_Send.Controls.Add(this.label_upper);
            this.Grp_Send.Controls.Add(this.label_baddot);
            this.Grp_Send.Controls.Add(this.label10);
            this.Grp_Send.Controls.Add(this.label_busy);
            this.Grp_Send.Controls.Add(this.label8);
            this.Grp_Send.Controls.Add(this.label7);
            this.Grp_Send.Controls.Add(this.label_Y);
            this.Grp_Send.Controls.Add(this.label_X);
            this.Grp_Send.Controls.Add(this.label_num);
            this.Grp_Send.Controls.Add(this.label11);
            this.Grp_Send.Controls.Add(this.label_avg);
            this.Grp_Send.Controls.Add(this.label9);
            this.Grp_Send.Controls.Add(this.label_min);
            this.Grp_Send.Controls.Add(this.label_max);
            this.Grp_Send.Controls.Add(this.label6);
            this.Grp_Send.Controls.Add(this.label5);
            this.Grp_Send.Controls.Add(this.label4);
            this.Grp_Send.Controls.Add(this.label3);
            this.Grp_Send.Controls.Add(this.label2);
            this.Grp_Send.Controls.Add(this.label1);
            this.Grp_Send.Controls.Add(this.textBox2);
            this.Grp_Send.Controls.Add(this.textBox1);
            this.Grp_Send.Controls.Add(this.Btn_TPH);
            this.Grp_Send.Controls.Add(this.chart1);
            this.Grp_Send.Name = "Grp_Send";
            this.Grp_Send.TabStop = false;
            // 
            // label_lower
            // 
            resources.ApplyResources(this.label_lower, "label_lower");
            this.label_lower.Name = "label_lower";
            // 
            // label_upper
            // 
            resources.ApplyResources(this.label_upper, "label_upper");
            this.label_upper.Name = "label_upper";
            // 
            // label_baddot
            // 
            resources.ApplyResources(this.label_baddot, "label_baddot");
            this.label_baddot.ForeColor = System.Drawing.Color.Black;
            this.label_baddot.Name = "label_baddot";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Name = "label10";
            // 
            // label_busy
            // 
            resources.ApplyResources(this.label_busy, "label_busy");
            this.label_busy.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_busy.Name = "label_busy";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label_Y
            // 
            resources.ApplyResources(this.label_Y, "label_Y");
            this.label_Y.Name = "label_Y";
            // 
            // label_X
            // 
            resources.ApplyResources(this.label_X, "label_X");
            this.label_X.Name = "label_X";
            // 
            // label_num
            // 
            resources.ApplyResources(this.label_num, "label_num");
            this.label_num.ForeColor = System.Drawing.Color.Black;
            this.label_num.Name = "label_num";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Name = "label11";
            // 
            // label_avg
            // 
            resources.ApplyResources(this.label_avg, "label_avg");
            this.label_avg.ForeColor = System.Drawing.Color.Blue;
            this.label_avg.Name = "label_avg";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label_min
            // 
            resources.ApplyResources(this.label_min, "label_min");
            this.label_min.ForeColor = System.Drawing.Color.Green;
            this.label_min.Name = "label_min";
            // 
            // label_max
            // 
            resources.ApplyResources(this.label_max, "label_max");
            this.label_max.ForeColor = System.Drawing.Color.Red;
            this.label_max.Name = "label_max";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // Btn_TPH
            // 
            this.Btn_TPH.BackColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.Btn_TPH, "Btn_TPH");
            this.Btn_TPH.Name = "Btn_TPH";
            this.Btn_TPH.UseVisualStyleBackColor = false;
            this.Btn_TPH.Click += new System.EventHandler(this.Btn_TPH_Click);
            // 
            // chart1
            // 
            resources.ApplyResources(this.chart1, "chart1");
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Alignment = System.Drawing.StringAlignment.Far;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Blue;
            series1.LabelForeColor = System.Drawing.Color.Gray;
            series1.Legend = "Legend1";
            series1.Name = "TPH Resistance";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Red;
            series2.Legend = "Legend1";
            series2.Name = "Upper limit";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series3.Legend = "Legend1";
            series3.Name = "Lower limit";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Legend = "Legend1";
            series4.Name = "Overlimit";
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series5.Legend = "Legend1";
            series5.Name = "pointball";
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Series.Add(series3);
            this.chart1.Series.Add(series4);
            this.chart1.Series.Add(series5);
            this.chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseMove);
            // 
            // Rich_Reply
            // 
            resources.ApplyResources(this.Rich_Reply, "Rich_Reply");
            this.Rich_Reply.Name = "Rich_Reply";
            this.Rich_Reply.TextChanged += new System.EventHandler(this.Rich_Reply_TextChanged);
            // 
            // Txt_Info
            // 
            resources.ApplyResources(this.Txt_Info, "Txt_Info");
            this.Txt_Info.Name = "Txt_Info";
            // 
            // Btn_Copy
            // 
            resources.ApplyResources(this.Btn_Copy, "Btn_Copy");
            this.Btn_Copy.Name = "Btn_Copy";
            this.Btn_Copy.UseVisualStyleBackColor = true;
            this.Btn_Copy.Click += new System.EventHandler(this.Btn_Copy_Click);
            // 
            // textBox_baddot
            // 
            resources.ApplyResources(this.textBox_baddot, "textBox_baddot");
            this.textBox_baddot.Name = "textBox_baddot";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // TPHTool
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textBox_baddot);
            this.Controls.Add(this.Btn_Copy);
            this.Controls.Add(this.Rich_Reply);
            this.Controls.Add(this.Txt_Info);
            this.Controls.Add(this.Grp_Send);
            this.Controls.Add(this.Grp_UsbStr);
            this.MinimizeBox = false;
            this.Name = "TPHTool";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TPHTool_FormClosing);
            this.Load += new System.EventHandler(this.TPHTool_Load);
            this.Grp_UsbStr.ResumeLayout(false);
            this.Grp_UsbStr.PerformLayout();
            this.Grp_Send.ResumeLayout(false);
            this.Grp_Send.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox Grp_UsbStr;
        private System.Windows.Forms.Label Lbl_DataRead;
        private System.Windows.Forms.Timer Timer_ReadData;
        private System.Windows.Forms.GroupBox Grp_Send;
        private System.Windows.Forms.Button Btn_TPH;
        private System.Windows.Forms.TextBox Txt_Info;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_num;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label_avg;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label_min;
        private System.Windows.Forms.Label label_max;
        private System.Windows.Forms.Label label_Y;
        private System.Windows.Forms.Label label_X;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox text_tph;
        private System.Windows.Forms.Label label_datetime;
        private System.Windows.Forms.Label label_busy;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label_baddot;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label_lower;
        private System.Windows.Forms.Label label_upper;
        private System.Windows.Forms.RichTextBox Rich_Reply;
        private System.Windows.Forms.TextBox textBox_baddot;
        private System.Windows.Forms.Button Btn_Copy;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox Cbo_USBPrinter;

    }
}

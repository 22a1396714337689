/*
 * Talks to a USB printer to read per-dot resistance values, parses the reply, charts it against
 * limits derived from the reported average, and saves the results to files. The constructor starts
 * a read thread, and Btn_TPH_Click reopens the USB device and writes a query. The device callback
 * queues raw byte chunks under ReadLock, and Thread_Read drains that queue and appends the text to
 * Rich_Reply on the UI thread. Rich_Reply_TextChanged parses the reply once the average line is
 * complete, fills the chart and labels, and starts timer1. timer1_Tick then walks states stored in
 * label_busy's text to list bad dots, write three text files and a screenshot.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Drawing.Drawing2D;
using System.IO;
using Microsoft.VisualBasic;
using System.Resources;
using DeviceCtrl;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
using GoTool_2;

namespace TPH_Tool
{
    public partial class TPHTool : Form
    {
        public static ResourceManager rm = new ResourceManager(typeof(TPH_Tool.TPHTool));
        /// <summary>
        /// These delegate signatures match AddText, AddRich and SetText, and SetBkColor, so each of
        /// those methods can pass itself to Invoke when it is called off the UI thread.
        /// </summary>
        delegate void TextChange_CallBack(Control mControl, string mData);
        delegate void ColorChange_CallBack(Control mControl, Color mColor);

        /// <summary>
        /// A new device replaces this on each test in UsePrinter_USB, and PrinterClose clears it,
        /// possibly from a worker thread.
        /// </summary>
        private IDev mPrinter { get; set; }
        /// <summary>
        /// Flips on every Timer_ReadData tick while data is recent, so Lbl_DataRead alternates
        /// green and plain every 250 ms.
        /// </summary>
        private static bool bLedFlash = true;
        /// <summary>
        /// The only exit condition for Thread_Read's loop; it is set in TPHTool_FormClosing.
        /// </summary>
        private bool bStop;
        private ConfigPage configPage;
        /// <summary>
        /// Starts three minutes in the past so the activity label begins unlit; DataReceiveCallback
        /// and Rich_Reply_TextChanged move it forward.
        /// </summary>
        private DateTime LastReadTime = DateTime.Now.AddMinutes(-3);
        /// <summary>
        /// ReadByteList is a FIFO of received chunks: DataReceiveCallback appends under this lock,
        /// and Thread_Read removes index 0 under it, so text is shown in arrival order.
        /// </summary>
        private object ReadLock = new object();
        private List<Byte[]> ReadByteList = new List<Byte[]>();
        private object SendLock = new object();
        private List<Byte[]> SendByteList = new List<Byte[]>();

        private Thread ReadThread;
        /// <summary>
        /// Set when a test starts and cleared as soon as parsing begins or the query write fails,
        /// so the reply is parsed at most once per test.
        /// </summary>
        private bool bTPH;

        /// <summary>
        /// A relative path, so the folder is resolved against the process's current directory;
        /// every output file name is built as this path + text_tph + kind tag + label_datetime.
        /// </summary>
        private string TPHToolDataPath = "TPHToolData/";

        public TPHTool(ConfigPage c)
        {
            // InitializeComponent must run first because it creates text_tph and the other
            // controls used below.
            InitializeComponent();

            configPage = c;
            text_tph.Text += configPage.printJob.PrinterModel;

            // The read thread runs from construction until bStop is set when the form closes,
            // independent of whether a printer is open.
            ReadThread = new Thread(Thread_Read);
            ReadThread.Start();
        }

        private void TPHTool_Load(object sender, EventArgs e)
        {
            // With no connected printer, or a non-USB connection, every top-level control (and so
            // every child) is disabled, and Timer_ReadData is never started.
            if ((!configPage.bPrinterConnected) || (configPage.printJob.CommunicationType != QLabelSDK.CommunicationType.USB ))
            {
                foreach (Control c in this.Controls)
                {
                    c.Enabled = false;
                }
                CommonUtils.ShowPopupMessage(ShowMessage.USBOnlyMessage, "",MessageBoxButtons.OK,MessageBoxIcon.None);
                return;
            }
            // Selecting index 0 inside FindPrinter_USB already fires
            // Cbo_USBPrinter_SelectedIndexChanged, which sets text_tph the same way as the next
            // lines.
            FindPrinter_USB();

            int defaultDpi;
            if (Cbo_USBPrinter.SelectedItem != null)
                text_tph.Text = "TPH_" + CommonUtils.FindPrinterModel(Cbo_USBPrinter.SelectedItem.ToString(),out defaultDpi);

            LastReadTime = DateTime.Now.AddMinutes(-3);
            Timer_ReadData.Enabled = true;

            // This stamp becomes part of every saved file name; Rich_Reply_TextChanged renews it
            // after each parse.
            label_datetime.Text = DateTime.Now.ToString("yyyyMMdd_HHmmss");
        }

        /// <summary>
        /// Closes the device on a worker thread while pumping messages for about 300 ms, then sets
        /// bStop so Thread_Read leaves its loop.
        /// </summary>
        private void TPHTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            System.Threading.Thread threadClosePorts =
                    new System.Threading.Thread(PrinterClose);
            threadClosePorts.Start();
            for (int i = 0; i < 30; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();

            bStop = true;
        }

        /// <summary>
        /// Keeps only device paths containing "VID_195F" and shows each by its display string from
        /// UsbStrHash_To_Disp; the first entry, if any, is selected.
        /// </summary>
        private void FindPrinter_USB()
        {
            Cbo_USBPrinter.Items.Clear();

            List<string> lstUSBDevPath = PrinterControl.GetUsbPrinter();
            if ((lstUSBDevPath == null) || (lstUSBDevPath.Count < 1))
                return;
            for (int i = 0; i < lstUSBDevPath.Count; i++)
            {
                if (lstUSBDevPath[i].Contains("VID_195F"))
                {
                    Cbo_USBPrinter.Items.Add(PrinterControl.UsbStrHash_To_Disp[lstUSBDevPath[i]].ToString());
                }
            }
            if (Cbo_USBPrinter.Items.Count > 0)
                Cbo_USBPrinter.SelectedIndex = 0;
        }

        /// <summary>
        /// Always discards the previous device and creates a fresh clsDevUSB with read callbacks
        /// on, so each test talks to a newly opened handle. With no selection it returns after
        /// creating the device but without opening it.
        /// </summary>
        private void UsePrinter_USB()
        {
            if (mPrinter != null)
            {
                mPrinter.Close();
                mPrinter = null;
            }
            mPrinter = new DeviceCtrl.clsDevUSB(true);
            mPrinter.bUseReadCallBack = true;

            // Removing before adding leaves exactly one subscription of DataReceiveCallback on the
            // new device.
            if (mPrinter.DataReceiveCallback != null)
                mPrinter.DataReceiveCallback -= DataReceiveCallback;
            mPrinter.DataReceiveCallback += DataReceiveCallback;

            string sErrMsg = "";
            string sDev;
            if (Cbo_USBPrinter.SelectedItem == null)
            {
                sDev = "";
                MessageBox.Show("USB not Ready");
                return;
            }
            else
            {
                // Maps the shown display string back to the device path that Open needs, using the
                // reverse table UsbStrHash_To_Ori.
                sDev = PrinterControl.UsbStrHash_To_Ori[Cbo_USBPrinter.SelectedItem.ToString()].ToString();
                if (!mPrinter.Open(sDev, out sErrMsg))
                {
                    MessageBox.Show("Printer not Ready");
                }
            }
        }

        /// <summary>
        /// Exceptions are swallowed, so a failing close on the worker thread cannot take down the
        /// process.
        /// </summary>
        private void PrinterClose()
        {
            try
            {
                if (mPrinter != null)
                {
                    mPrinter.Close();
                    mPrinter = null;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called before UsePrinter_USB so the old handle is closed off the UI thread while the
        /// form keeps processing messages.
        /// </summary>
        private void StopInterface()
        {
            System.Threading.Thread threadClosePorts =
                    new System.Threading.Thread(PrinterClose);
            threadClosePorts.Start();
            // At least 300 ms, and until the close has finished, so that it cannot clear the
            // device opened next.
            for (int i = 0; i < 30 || threadClosePorts.IsAlive; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs on whatever thread the device raises it on, so it only stamps the time and queues
        /// the chunk under the lock, leaving UI work to Thread_Read.
        /// </summary>
        private void DataReceiveCallback(Byte[] ReadData)
        {
            lock (ReadLock)
            {
                LastReadTime = DateTime.Now;
                ReadByteList.Add(ReadData);
            }
        }

        /// <summary>
        /// Takes the oldest chunk under ReadLock, decodes it as ASCII and appends it through
        /// AddRich. AddRich uses the synchronous Invoke, so this thread waits until the UI has
        /// shown each chunk. Errors from decoding or appending are ignored so the loop keeps
        /// running.
        /// </summary>
        private void Thread_Read()
        {
            while (bStop == false)
            {
                if ((ReadByteList != null) && (ReadByteList.Count > 0))
                {
                    Byte[] ReadData;
                    lock (ReadLock)
                    {
                        ReadData = ReadByteList[0];
                        ReadByteList.RemoveAt(0);
                    }

                    try
                    {
                        AddRich(Rich_Reply, System.Text.Encoding.ASCII.GetString(ReadData));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void Timer_ReadData_Tick(object sender, EventArgs e)
        {
            // Data within the last second makes the label blink, for example green, plain, green
            // at 250 ms steps; after a one-second gap it stays plain.
            if ((DateTime.Now - LastReadTime).TotalSeconds > 1)
            {
                SetBkColor(Lbl_DataRead, SystemColors.Control);
            }
            else
            {
                if (bLedFlash)
                {
                    SetBkColor(Lbl_DataRead, Color.Green);
                }
                else
                {
                    SetBkColor(Lbl_DataRead, SystemColors.Control);
                }
                bLedFlash = !bLedFlash;
            }
        }

        #region +++++++++++++++往控制項輸出字串 SetText()+++++++++++++++
        /// <summary>
        /// Off the UI thread it re-enters itself through the synchronous Invoke; on it, mControl
        /// must be a TextBox, otherwise the cast throws and the error is shown in a message box.
        /// </summary>
        public void AddText(Control mControl, string mData)
        {
            try
            {
                if (this.InvokeRequired == true)
                {
                    // 建立委派
                    TextChange_CallBack callBack = new TextChange_CallBack(AddText);
                    // 用invoke同步呼叫委派      
                    this.Invoke(callBack, mControl, mData);
                }
                else
                {
                    // 非跨執行緒,則直接更改
                    ((System.Windows.Forms.TextBox)mControl).AppendText(mData);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }

        /// <summary>
        /// Same marshalling as AddText for a RichTextBox, then the caret is moved to the end so the
        /// newest text stays in view. Each append fires Rich_Reply_TextChanged, which is where
        /// parsing happens.
        /// </summary>
        public void AddRich(Control mControl, string mData)
        {
            try
            {
                if (this.InvokeRequired == true)
                {
                    // 建立委派
                    TextChange_CallBack callBack = new TextChange_CallBack(AddRich);
                    // 用invoke同步呼叫委派      
                    this.Invoke(callBack, mControl, mData);
                }
                else
                {
                    // 非跨執行緒,則直接更改
                    ((System.Windows.Forms.RichTextBox)mControl).AppendText(mData);
                    ((System.Windows.Forms.RichTextBox)mControl).SelectionStart = ((System.Windows.Forms.RichTextBox)mControl).Text.Length;
                    ((System.Windows.Forms.RichTextBox)mControl).ScrollToCaret();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }

        /// <summary>
        /// 設定控制項中的文字
        /// </summary> 
        public void SetText(Control mControl, string mData)
        {
            try
            {
                if (this.InvokeRequired == true)
                {
                    // 建立委派
                    TextChange_CallBack callBack = new TextChange_CallBack(SetText);
                    // 用invoke同步呼叫委派      
                    this.Invoke(callBack, mControl, mData);
                }
                else
                {
                    // 非跨執行緒,則直接更改
                    mControl.Text = mData;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }
        #endregion

        #region +++++++++++改變物件的背景顏色 SetBkColor(Control mControl, Color mColor)+++++++++++
        public void SetBkColor(Control mControl, Color mColor)
        {

            try
            {
                if (this.InvokeRequired == true)
                {
                    // 建立委派
                    ColorChange_CallBack callBack = new ColorChange_CallBack(SetBkColor);
                    // 用invoke同步呼叫委派      
                    this.Invoke(callBack, mControl, mColor);
                }
                else
                {
                    // Assigning only on change avoids repainting the label on every 250 ms tick
                    // when the color is already right.
                    if (mControl.BackColor != mColor)
                        mControl.BackColor = mColor;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }


        }
        #endregion

        /// <summary>
        /// bTPH is set before Rich_Reply is cleared; the clear fires TextChanged, but empty text
        /// has no "Average", so nothing is parsed yet.
        /// </summary>
        private void Btn_TPH_Click(object sender, EventArgs e)
        {
            this.Btn_TPH.Text = "Wait FW ...";
            label_busy.Text = "BUSY";
            bTPH = true;

            SetText(Rich_Reply, "");
            SetText(Txt_Info, "");
            SetText(textBox_baddot, "");

            if (Cbo_USBPrinter.Text == "")
            {
                MessageBox.Show("Printer not Ready!");
                Btn_TPH.Text = "TPH Dot Test";
                return;
            }
            else
            {
                // The device is closed and reopened for each test; the reply arrives later through
                // DataReceiveCallback and Thread_Read.
                StopInterface();
                UsePrinter_USB();
                if (!mPrinter.Write("^XGET,TPHRESISTANCE\r\n"))
                {
                    // The printer could not be opened: the test ends idle.
                    bTPH = false;
                    Btn_TPH.Text = "TPH Dot Test";
                    label_busy.Text = "Idle";
                }
            }

            
        }

        /// <summary>
        /// This fires on every append to Rich_Reply, including from the read thread's chunks. bTPH
        /// makes the parse run once per test, on the first change after the line holding
        /// "Average" has arrived whole, up to its line end.
        /// </summary>
        private void Rich_Reply_TextChanged(object sender, EventArgs e)
        {
            LastReadTime = DateTime.Now;
            try
            {
                // Example: text ending in "Average Resistance: 812" with no line end waits, and
                // the next chunk bringing "\n" after the first "Average" triggers the parse.
                if (bTPH && Rich_Reply.Text.Contains("Average") && Rich_Reply.Text.Substring(Rich_Reply.Text.IndexOf("Average")).Contains("\n"))
                {
                    Btn_TPH.Text = "Recviving...";
                    // Cleared before the slow work so later chunks appended to Rich_Reply do not
                    // start a second parse.
                    bTPH = false;
                    // Every line containing "=" counts as one dot, and its value is the trimmed
                    // text after the last "=", for example "= 812" gives "812".
                    var dotLines = Rich_Reply.Lines.ToList().Where(c => c.Contains("=")).ToList();
                    var dotValues = dotLines.Select(s => s.Split('=').Last().Trim()).ToList(); //取電阻值
                    // If no line contains "Average Resistance:", averageValues is empty,
                    // averageValues[0] throws, and the catch below shows the error.
                    var averageValues = Rich_Reply.Lines.ToList().Where(s => s.Contains("Average Resistance:")).Select(s => s.Split(':').Last().Trim()).ToList();
                    StringBuilder infoText = new StringBuilder();
                    for(int i=0;i<dotValues.Count;i++)
                    {
                        infoText.AppendLine(dotValues[i]);
                    }

                    AddText(Txt_Info, infoText.ToString());

                    var dotResistances = dotLines.Select(s => decimal.Parse((s.Split('=').Last()).Trim())).ToList();//轉為數值
                    long avg = int.Parse(averageValues[0]);
                    // Max and min are truncated to long here, while the labels below show the full
                    // decimal values.
                    long max = (long)dotResistances.Max();
                    long min = (long)dotResistances.Min();

                    chart1.Series[0].Points.Clear();
                    chart1.Series[1].Points.Clear();
                    chart1.Series[2].Points.Clear();
                    chart1.Series[3].Points.Clear();
                    chart1.Series[4].Points.Clear();

                    chart1.ChartAreas[0].AxisX.Minimum = 0;
                    // Example: 832 dots with avg 800 give an X axis from 0 to 842 with gridlines
                    // every 32, and a Y axis from 0 to 1300 every 200.
                    chart1.ChartAreas[0].AxisX.Maximum = dotResistances.Count + 10;
                    chart1.ChartAreas[0].AxisY.Minimum = 0;
                    chart1.ChartAreas[0].AxisY.Maximum = avg + 500;
                    chart1.ChartAreas[0].AxisY.Interval = 200;
                    chart1.ChartAreas[0].AxisX.Interval = 32;

                    // textBox1 and textBox2 hold whole percentages. Example: avg 800, "10" and
                    // "15" give upper 880 and lower 680; avg 805 with 10% gives 885.5, which the
                    // cast truncates to 885.
                    int upper = (int)(avg * (100 + int.Parse(textBox1.Text)) / 100.0); //得到最大值
                    int lower = (int)(avg * (100 - int.Parse(textBox2.Text)) / 100.0); //得到最小值 
                    label_max.Text = dotResistances.Max().ToString();
                    label_min.Text = dotResistances.Min().ToString();
                    label_avg.Text = avg.ToString();
                    label_num.Text = dotResistances.Count().ToString();
                    chart1.Series[0].Color = System.Drawing.Color.Blue;
                    chart1.Series[1].Color = System.Drawing.Color.Red;
                    chart1.Series[2].Color = System.Drawing.Color.ForestGreen;
                    chart1.Series[3].Color = System.Drawing.Color.Red;
                    chart1.Series[4].Color = System.Drawing.Color.Black;
                    int badDotCount = 0;

                    for (int i = 0; i < dotValues.Count; i++)
                    {
                        chart1.Series[0].Points.AddXY(i, dotValues[i]);
                        chart1.Series[1].Points.AddXY(i, upper);
                        chart1.Series[2].Points.AddXY(i, lower);
                        // The comparisons are strict, so a dot exactly equal to upper or lower
                        // counts as within limits.
                        if (int.Parse(dotValues[i]) > upper || int.Parse(dotValues[i]) < lower)
                        {
                            // An out-of-limit dot is drawn as a spike to 100 on the over-limit
                            // series, and an in-limit dot as 0. badDotCount counts the spikes.
                            chart1.Series[3].Points.AddXY(i, 100);
                            badDotCount++;
                        }
                        else
                            chart1.Series[3].Points.AddXY(i, 0);
                    }

                    label_upper.Text = upper.ToString();
                    label_lower.Text = lower.ToString();

                    label_baddot.Text = badDotCount.ToString();
                    label_datetime.Text = DateTime.Now.ToString("yyyyMMdd_HHmmss");

                    label_busy.Text = "Chart OK";
                    // The saving steps run from timer1 on a later tick, after this handler returns
                    // and the chart and labels can paint.
                    timer1.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            HitTestResult hit = chart1.HitTest(e.X, e.Y); //取得滑鼠座標位置點

            // PointIndex is negative unless the cursor is over a data point; series 4 then holds a
            // single marker at that point.
            if (hit.PointIndex >= 0)//取得該座標點于控件上的資訊
            {
                chart1.Series[4].Points.Clear();

                label_X.Text = hit.PointIndex.ToString();
                label_Y.Text = hit.Series.Points[hit.PointIndex].YValues[0].ToString();
                chart1.Series[4].Points.AddXY(int.Parse(label_X.Text), int.Parse(label_Y.Text));

            }
        }

        /// <summary>
        /// label_busy's text is the state. Because these checks are plain ifs in sequence and each
        /// sets the text the next one tests, one tick starting at "Chart OK" runs every step
        /// through "Idle". Stop before each step keeps DoEvents from re-entering this handler.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (label_busy.Text == "Chart OK")
            {
                timer1.Stop();
                Btn_TPH.Text = "Counting Bad Dot...";
                var lineCount = Txt_Info.Lines.Count();
                var upper = int.Parse(label_upper.Text);
                var lower = int.Parse(label_lower.Text);

                // Txt_Info was built with AppendLine, so its last line is empty; stopping at
                // lineCount - 1 skips it. Example: 3 values give 4 lines and 3 checks.
                for (int i = 0; i < lineCount - 1; i++)
                {
                    if (int.Parse(Txt_Info.Lines[i]) > upper || int.Parse(Txt_Info.Lines[i]) < lower)
                    {
                        // Dot i is looked up by "R" plus its 1-based index in four digits, so i =
                        // 6 searches for "R0007", and that whole reply line is copied to
                        // textBox_baddot.
                        var dotPos = Rich_Reply.Find("R" + (i + 1).ToString("0000"));
                        var lineIndex = Rich_Reply.GetLineFromCharIndex(dotPos);
                        textBox_baddot.AppendText(Rich_Reply.Lines[lineIndex] + "\r\n");
                    }

                    // Keeps the form responsive during a long pass over many dots.
                    Application.DoEvents();
                }

                label_busy.Text = "RichBox OK";
                timer1.Start();
            }

            if (label_busy.Text == "RichBox OK")
            {
                timer1.Stop();
                this.Rich_Reply.SelectionStart = this.Rich_Reply.TextLength;
                this.Rich_Reply.ScrollToCaret();
                this.Refresh();     // It will refresh your form canvas. Controls do not get refreshed
                Application.DoEvents(); // This should refresh rich too

                label_busy.Text = "wait OK";
                timer1.Start();
            }

            if (label_busy.Text == "wait OK")
            {
                timer1.Stop();
                this.Refresh();     // It will refresh your form canvas. Controls do not get refreshed

                // Writes three files: _NUM_ holds the parsed values, _ALL_ the raw reply and _BAD_
                // the out-of-limit lines. An equal name from the same second is overwritten.
                if (!Directory.Exists(TPHToolDataPath))
                {
                    Directory.CreateDirectory(TPHToolDataPath);
                }
                System.IO.File.WriteAllText(TPHToolDataPath + text_tph.Text + "_NUM_" + label_datetime.Text + ".TXT", Txt_Info.Text);
                System.IO.File.WriteAllText(TPHToolDataPath + text_tph.Text + "_ALL_" + label_datetime.Text + ".TXT", Rich_Reply.Text);
                System.IO.File.WriteAllText(TPHToolDataPath + text_tph.Text + "_BAD_" + label_datetime.Text + ".TXT", textBox_baddot.Text);


                label_busy.Text = "newMap OK";
                timer1.Start();
            }

            if (label_busy.Text == "newMap OK")
            {
                timer1.Stop();
                this.Refresh();     // It will refresh your form canvas. Controls do not get refreshed


                Bitmap printscreen = new Bitmap(this.Width, this.Height);
                System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(printscreen);
                // Copies the screen area at the form's outer bounds, so anything on screen
                // covering the form is captured too.
                graphics.CopyFromScreen(new Point(this.Location.X, this.Location.Y), new Point(0, 0), new Size(this.Width, this.Height));
                printscreen.Save(TPHToolDataPath + text_tph.Text + "_PIC_" + label_datetime.Text + ".JPG");
                graphics.Dispose();
                printscreen.Dispose();


                // Setting "Idle" makes the next check, in the same tick, stop timer1 and restore
                // the button text.
                label_busy.Text = "Idle";
                timer1.Start();
            }

            if (label_busy.Text == "Idle")
            {
                timer1.Stop();
                Btn_TPH.Text = "TPH Dot Test";
            }

        }

        private void Btn_Copy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on null or empty text, so copying only happens when there
            // is something to copy.
            if (!((Txt_Info.Text == null) || (Txt_Info.Text == "")))
            {
                Clipboard.SetText(Txt_Info.Text);
            }
        }

        private void Cbo_USBPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            int defaultDpi;
            // Rebuilds text_tph from the chosen device's model, which also changes the prefix of
            // the saved file names.
            text_tph.Text = "TPH_" + CommonUtils.FindPrinterModel(Cbo_USBPrinter.SelectedItem.ToString(), out defaultDpi);
        }

    }
}

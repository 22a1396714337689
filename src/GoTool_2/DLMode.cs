/*
 * Lets the user pick a USB printer, send a line of text to it and watch the text it sends back.
 * The constructor starts a background reader thread and fills the printer list. Each Send click
 * reopens the printer, registers DataReceiveCallback and writes the text with CR LF appended. The
 * callback queues received chunks in ReadByteList under ReadLock. The reader thread takes them out
 * in arrival order and appends them as ASCII to the receive box on the UI thread. Closing the form
 * closes the printer on a separate thread, waits briefly, then sets bStop so the reader thread
 * exits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using DeviceCtrl;

namespace GoTool_2
{
    public partial class DLMode : Form
    {
        delegate void TextChange_CallBack(Control mControl, string mData);

        Thread ReadThread;
        /// <summary>
        /// Set only when the form closes; volatile so the reader thread sees the change without
        /// taking a lock.
        /// </summary>
        volatile bool bStop = false;
        IDev mPrinter { get; set; }

        object ReadLock = new object();
        /// <summary>
        /// Queue of raw received chunks, filled by DataReceiveCallback and drained from index 0 by
        /// Thread_Read; both the add and the remove run under ReadLock.
        /// </summary>
        List<byte[]> ReadByteList = new List<byte[]>();

        public DLMode()
        {
            InitializeComponent();

            // The reader starts before any printer is opened; as a foreground thread it keeps the
            // process alive until bStop ends its loop.
            ReadThread = new Thread(new ThreadStart(Thread_Read));
            ReadThread.Start();
            FindPrinter_USB();
        }

        private void FindPrinter_USB()
        {
            Cbo_USBPrinter.Items.Clear();
            List<string> mlsVidPid = PrinterControl.GetUsbPrinter();
            if ((mlsVidPid == null) || (mlsVidPid.Count < 1))
            {
                return;
            }
            else
            {
                for (int i = 0; i < mlsVidPid.Count; i++)
                {
                    // Only entries containing "VID_195F" are listed, shown by their
                    // UsbStrHash_To_Disp name; UsePrinter_USB maps that name back through
                    // UsbStrHash_To_Ori when opening.
                    if (mlsVidPid[i].Contains("VID_195F"))
                    {
                        Cbo_USBPrinter.Items.Add(PrinterControl.UsbStrHash_To_Disp[mlsVidPid[i]].ToString());
                    }
                }
            }
            // The first match is preselected so Send has a device even if the user never chooses
            // one.
            if (Cbo_USBPrinter.Items.Count > 0)
                Cbo_USBPrinter.SelectedIndex = 0;
            this.Refresh();
            Application.DoEvents();
        }

        private bool UsePrinter_USB()
        {
            // Any earlier handle is closed first, so each send works on a freshly opened device.
            if (mPrinter != null)
            {
                mPrinter.Close();
                mPrinter = null;
            }

            mPrinter = new DeviceCtrl.clsDevUSB(true);
            mPrinter.bUseReadCallBack = true;
            // Removing before adding keeps the handler from being registered twice on this
            // instance.
            if (mPrinter.DataReceiveCallback != null)
                mPrinter.DataReceiveCallback -= DataReceiveCallback;
            mPrinter.DataReceiveCallback += DataReceiveCallback;

            string strTmp = "";
            int tries = 0;
            // Retries Open every 10 ms, pumping messages between tries; after 201 failures (about
            // 2 s of sleeping) it returns false, and with no selected item an empty path is
            // passed.
            while (mPrinter.Open(Cbo_USBPrinter.SelectedItem == null ? "" : PrinterControl.UsbStrHash_To_Ori[Cbo_USBPrinter.SelectedItem.ToString()].ToString(), out strTmp) == false)
            {
                Application.DoEvents();
                tries++;
                Thread.Sleep(10);
                if (tries > 200) return false;
            }
            return true;
        }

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
            catch (Exception) { }
            return;
        }

        private void DLMode_FormClosing(object sender, FormClosingEventArgs e)
        {
            Thread Tmp_Closes = new Thread(new ThreadStart(PrinterClose));
            Tmp_Closes.Start();
            // Pumps messages for about 300 ms (30 × 10 ms) while the close thread runs; it does
            // not wait for that thread to finish.
            for (int i = 0; i < 30; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();
            // bStop is set last, so the reader thread keeps delivering data while the printer is
            // being closed.
            bStop = true;
            return;
        }

        private void Thread_Read()
        {
            byte[] TmpReadData;
            while (true)
            {
                if (bStop == true) return;
                // The empty check runs without the lock; only the dequeue below takes it.
                if ((ReadByteList == null) || (ReadByteList.Count == 0))
                {
                    continue;
                }
                // Count > 0
                lock (ReadLock)
                {
                    TmpReadData = ReadByteList[0];
                    ReadByteList.RemoveAt(0);
                }
                try
                {
                    // The text box is read and scrolled on the UI thread.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // Each chunk is appended to the whole current text, so the box keeps
                        // growing until Clear is pressed.
                        SetText(Tb_Receive, (Tb_Receive.Text + (System.Text.Encoding.ASCII.GetString(TmpReadData))));
                        Tb_Receive.SelectionStart = Tb_Receive.Text.Length;
                        Tb_Receive.ScrollToCaret();
                    }));
                }
                catch (Exception) { }
            }
        }

        private void DataReceiveCallback(byte[] ReadData)
        {
            lock (ReadLock)
            {
                ReadByteList.Add(ReadData);
            }
        }

        private void Btn_Send_Click(object sender, EventArgs e)
        {
            // Nothing is sent when the printer could not be opened.
            if (!UsePrinter_USB())
            {
                return;
            }
            string Send = Tb_Send.Text;
            mPrinter.Write(Send + "\r\n");
            return;
        }

        private void Btn_Clear_Click(object sender, EventArgs e)
        {
            SetText(Tb_Receive, "");
            return;
        }

        public void SetText(Control mControl, string mData)
        {
            try
            {
                // Calls from other threads are marshalled through Invoke, which re-enters SetText
                // on the UI thread.
                if (this.InvokeRequired)
                {
                    TextChange_CallBack back = new TextChange_CallBack(SetText);
                    this.Invoke(back, new object[] { mControl, mData });
                }
                else
                {
                    // A null value becomes empty, so Text is never assigned null.
                    if (string.IsNullOrEmpty(mData))
                        mData = "";
                    mControl.Text = mData;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void Cbo_Commands_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a preset command only copies its text into the send box; nothing is sent
            // until Send is clicked.
            Tb_Send.Text = Cbo_Commands.Text;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace QlabelDlg
{
    /// <summary>
    /// Lists the TrueType fonts the font DLL finds and writes the chosen one as a TTF download
    /// file at downloadName: "\r\n~MDELC,&lt;id&gt;\r\n", then "\r\n~H,TTF,&lt;id&gt;&lt;name&gt;,&lt;len&gt;\r"
    /// and the font file's bytes, in the form of the TTF table file built beside it in
    /// DownloadObject.
    /// </summary>
    public partial class TTFFontSelect : Form
    {
        /// <summary>
        /// Face for the Traditional Chinese font download; null keeps the default face.
        /// </summary>
        public static Font m_logFont;

        public string workDir;
        public char charIndex;
        public string downloadName;
        public string TTFFontName;

        /// <summary>
        /// Font file of each list entry, in list order.
        /// </summary>
        private List<string> fontFiles = new List<string>();

        public TTFFontSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The native wrapper must match the process bitness, as in DownloadObject. The DLL
        /// enumerates in the background, so the list is read once it reports completion.
        /// </summary>
        private void TTFFontSelect_Load(object sender, EventArgs e)
        {
            bool is64 = Environment.Is64BitProcess;
            if (!(is64 ? FontFile_64.PrepareGetFontName(Handle, false) : FontFile.PrepareGetFontName(Handle, false)))
                return;
            while (!(is64 ? FontFile_64.IsEnumerateFontComplete() : FontFile.IsEnumerateFontComplete()))
                Thread.Sleep(10);

            int total = is64 ? FontFile_64.GetTotalMFont() : FontFile.GetTotalMFont();
            for (int i = 0; i < total; i++)
            {
                Lst_Font.Items.Add(is64 ? FontFile_64.GetMFontName(i) : FontFile.GetMFontName(i));
                fontFiles.Add(is64 ? FontFile_64.GetMFontFullName(i) : FontFile.GetMFontFullName(i));
            }
            if (Lst_Font.Items.Count > 0)
                Lst_Font.SelectedIndex = 0;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            if (Lst_Font.SelectedIndex < 0)
                return;

            try
            {
                byte[] data = File.ReadAllBytes(fontFiles[Lst_Font.SelectedIndex]);
                TTFFontName = Lst_Font.Text;
                byte[] head = Encoding.Default.GetBytes("\r\n~MDELC," + charIndex + "\r\n" + "\r\n~H,TTF," + charIndex + TTFFontName + "," + data.Length + '\r');
                using (FileStream fs = new FileStream(downloadName, FileMode.Create))
                {
                    fs.Write(head, 0, head.Length);
                    fs.Write(data, 0, data.Length);
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}

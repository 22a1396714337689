/*
 * Collects files for a printer download into a grid and sends them to the printer or copies them
 * to a USB drive. Each grid row holds a type name, object name, source or temp path and byte size.
 * The form keeps a running byte total that follows rows as they are added and removed. Font and
 * database rows point at generated files in the temp folder, which already contain printer command
 * headers. Start Download either sends every row through configPage or copies each row into a
 * LABELDIR subfolder of the USB path. Closing the form deletes the top-level files in the temp
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Threading;
using System.Text;

namespace GoTool_2
{
    public partial class DownloadObject : Form
    {
        /// <summary>
        /// Printer link, used for the status check, for raw sends and for the ~MDIR query that
        /// lists IDs already on the printer.
        /// </summary>
        private ConfigPage configPage;
        /// <summary>
        /// Progress window shown while a font file is generated; the font handler replaces it with
        /// a new instance on each use.
        /// </summary>
        private Loading loading;
        /// <summary>
        /// Set by Start Download; decides whether the grid is cleared with a finished message or
        /// kept with a failed message.
        /// </summary>
        private bool success;
        /// <summary>
        /// Fixed at construction. It shows the USB panel, disables the any-file button, skips the
        /// printer ID query and makes Start Download copy files instead of sending them.
        /// </summary>
        private bool USBDriveMode;
        /// <summary>
        /// Set by the constructor and by the folder browser. Start Download and the auto-copy
        /// buttons read the text box, not this field.
        /// </summary>
        public string USBDrivePath;

        /// <summary>
        /// Running byte sum of the rows' Size cells. Adding a row increases it, and removing or
        /// sending a row decreases it.
        /// </summary>
        private int _totalDownloadSize;

        public int TotalDownloadSize
        {
            get
            {
                return _totalDownloadSize;
            }

            set
            {
                // The label is rewritten only when the value changes, so assigning the current
                // value leaves the label text untouched.
                if (_totalDownloadSize != value)
                {
                    _totalDownloadSize = value;
                    // For example, a total of 2048 displays as "2048 Bytes".
                    Lbl_TotalDownloadSize_Value.Text = value.ToString() + " Bytes";
                }
            }
        }

        /// <summary>
        /// Static, so all instances share it; each new form replaces it with a manager for this
        /// form's resources.
        /// </summary>
        public static ResourceManager rm = null;

        /// <summary>
        /// Has the same signature as DownloadGrid_AddRow, so that method can pass itself to Invoke
        /// when it is called off the UI thread.
        /// </summary>
        private delegate void UpdateGrid_CallBack(DataGridView mGrid, DownloadFile mInfo);

        /// <summary>
        /// Both the download tree and the rows of the download list use this enum. LBL_FILE to
        /// TXT_FILE are the indexes of the tree's category nodes and type_Num the index of the
        /// memory node after them; AnyFile to Label are the kinds of a list row, stored by name.
        /// </summary>
        public enum FileType
        {
            LBL_FILE = 0,
            IMG_FILE = 1,
            FONT_FILE = 2,
            DBF_FILE = 3,
            TXT_FILE = 4,
            type_Num = 5,
            /// <summary>
            /// Rows store these names through ToString, and Start Download turns them back with
            /// Enum.Parse, so each row kind needs a distinct member name.
            /// </summary>
            AnyFile,
            IMG,
            TextFile,
            Font,
            Database,
            Label
        }

        /// <summary>
        /// Image indexes of the tree nodes in ConfigPage's imageList1 (label, graphic, font).
        /// </summary>
        public enum FolderOrImage
        {
            File = 0,
            Image = 1,
            Font = 2
        }

        /// <summary>
        /// usbMode selects USB mode and usbPath pre-fills the drive path. The temp folder is created
        /// here because the font and database handlers write into it.
        /// </summary>
        public DownloadObject(ConfigPage c, bool usbMode = false, string usbPath = "")
        {
            // Must run first because every following line reads or sets designer controls.
            InitializeComponent();

            configPage = c;
            USBDriveMode = usbMode;
            USBDrivePath = usbPath;

            // In printer mode the USB panel is hidden and the any-file button stays usable; USB
            // mode reverses both.
            Pnl_USBDrive.Visible = USBDriveMode;
            Btn_Download_AnyFile.Enabled = !USBDriveMode;
            Tb_USBPath.Text = USBDrivePath;

            loading = new Loading();
            if (!Directory.Exists(CommonUtils.TempFolderpath))
            {
                Directory.CreateDirectory(CommonUtils.TempFolderpath);
            }

            // Field initializers have already run here, so the four ID lists exist.
            rm = new ResourceManager(typeof(DownloadObject));

            // usedFontID holds references to the four inner lists in the order soft, Asian, TTF,
            // TTF table. CheckUsedNameInPrinter clears and refills these same lists in place, so
            // FontSelect sees the current contents through this one object.
            usedFontID.AddRange(new List<List<string>>() { usedSoftFNTID, usedAsianID, usedTTFID, usedTTFTableID });
        }

        private List<List<string>> usedFontID = new List<List<string>>();
        private List<string> usedSoftFNTID = new List<string>();
        private List<string> usedAsianID = new List<string>();
        private List<string> usedTTFID = new List<string>();
        private List<string> usedTTFTableID = new List<string>();

        /// <summary>
        /// Shared by the graphic, text and any-file buttons. The sender's Name picks the dialog
        /// filter and the row type. Each selected non-empty file becomes one row that points at the
        /// user's own file.
        /// </summary>
        private void Btn_Download_Object_Click(object sender, EventArgs e)
        {
            //Object Type => IMG/TEXT/ANY
            FileType type = FileType.AnyFile;

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = true;
            String tag = ((Button)sender).Name;
            switch (tag)
            {
                case "Btn_Download_Graphic":
                    // Filter entries come in description|pattern pairs. The first pair matches all
                    // image extensions at once, and the appended pairs offer one extension each.
                    dlg.Filter = "All(*.pcx;*.png;*.bmp;*.wmf;*.emf;*.ico;*.jpg;*.jpeg)|*.bmp;*.pcx;*.png;*.wmf;*.emf;*.ico;*.jpg;*.jpeg";
                    dlg.Filter +=
                    "|*.bmp|*.bmp|*.pcx|*.pcx|*.png|*.png|*.wmf|*.wmf|*.emf|*.emf|*.ico|*.ico|*.jpg;*.jpeg|*.jpg;*.jpeg";
                    type = FileType.IMG;
                    break;
                case "Btn_Download_TextFile":
                    dlg.Filter = "*.txt|*.txt|*.*|*.*";
                    type = FileType.TextFile;
                    break;
                case "Btn_Download_AnyFile":
                    dlg.Filter = "All(*.*)|*.*";
                    type = FileType.AnyFile;
                    break;
            }

            // The dialog result is not checked. A cancelled dialog leaves FileNames empty, which
            // the next check catches.
            dlg.ShowDialog();

            if (dlg.FileNames.Length < 1) return;

            for (int i = 0; i < dlg.FileNames.Length; i++)
            {
                string path = dlg.FileNames[i];

                if (File.Exists(path))
                {
                    FileInfo info = new FileInfo(path);

                    // Empty files are reported and skipped, so a row is never created with size
                    // zero.
                    if (info.Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(dlg.SafeFileNames[i] + " File Size is Zero, Skip This File ...");
                        continue;
                    }

                    // Only the last extension is removed. "logo.v2.png" splits into logo, v2 and
                    // png and becomes "logo.v2", while "README" has no dot and stays "README".
                    string[] parts = dlg.SafeFileNames[i].Split('.');
                    string name = parts[0];
                    for (int j = 1; j < parts.Length - 1; j++)
                    {
                        name += "." + parts[j];
                    }

                    // The length is cast to int for both the row and the total, and the same value
                    // is subtracted later when the row is removed or sent.
                    DownloadGrid_AddRow(Grid_Download_FileList, new DownloadFile(type, name, dlg.FileNames[i], (int)info.Length));
                    TotalDownloadSize += (int)info.Length;
                }
            }
        }

        /// <summary>
        /// Builds one font download file in the temp folder and adds it as a Font row. The flow is:
        /// refresh the used IDs, let FontSelect choose a kind and ID, then generate the file
        /// through native or TTF dialogs. A row is added only if the resulting file exists and is
        /// not empty.
        /// </summary>
        private void Btn_Download_Font_Click(object sender, EventArgs e)
        {
            // Refreshes the used-ID lists before FontSelect receives them.
            CheckUsedNameInPrinter();

            string fontID = "";
            string path = "";
            string CustomFontName = "";

            FontSelect select = new FontSelect(usedFontID);

            // Returning here on cancel happens before the progress window opens and the form is
            // disabled.
            if (select.ShowDialog() != DialogResult.OK)
                return;

            // The form is disabled while the file is generated and enabled again after the switch.
            loading = new Loading();
            loading.StartPosition = FormStartPosition.CenterScreen;
            loading.Show(this);
            Enabled = false;

            switch (select.fontType)
            {
                // Soft font: the ID gets a "V" prefix. An ID of "A" gives "VA" and the temp file
                // "VA_DownloadFont". In USB mode this row is copied to FNT\A.FNT.
                case FontType.Soft:
                    var fontDlg = new FontDialog();
                    if (fontDlg.ShowDialog() == DialogResult.OK)
                    {
                        QlabelDlg.LOGFONT logFont = new QlabelDlg.LOGFONT();
                        // ToLogFont fills the object it receives. The struct is boxed so the
                        // filled copy can be unboxed back into logFont; passing the struct
                        // directly would fill a throwaway copy.
                        object boxedLogFont = logFont;
                        fontDlg.Font.ToLogFont(boxedLogFont);
                        logFont = (QlabelDlg.LOGFONT)boxedLogFont;
                        IntPtr hFont = fontDlg.Font.ToHfont();

                        fontID = "V" + select.fontID;
                        path = CommonUtils.TempFolderpath + fontID + "_DownloadFont";
                        // The native wrapper is chosen by process bitness. The path is passed as a
                        // char array ending in "\0" so the native side gets a terminated string.
                        if (Environment.Is64BitProcess)
                        {
                            QlabelDlg.FontFile_64.CreateDownloadFontFile(Pnl_USBDrive.Handle, (path + "\0").ToCharArray(), hFont, logFont.lfCharSet, select.fontID[0]);
                        }
                        else
                        {
                            QlabelDlg.FontFile.CreateDownloadFontFile(Pnl_USBDrive.Handle, (path + "\0").ToCharArray(), hFont, logFont.lfCharSet, select.fontID[0]);
                        }
                    }
                    break;
                case FontType.AsianCT:
                    {
                        string fontName = "細明體";
                        QlabelDlg.LOGFONT logFont = new QlabelDlg.LOGFONT();
                        // The default face is replaced by the face held in TTFFontSelect.m_logFont
                        // when one is set, with an "@" prefix for a vertical GDI font.
                        if (QlabelDlg.TTFFontSelect.m_logFont != null)
                        {
                            fontName = QlabelDlg.TTFFontSelect.m_logFont.Name;
                            if (QlabelDlg.TTFFontSelect.m_logFont.GdiVerticalFont)
                                fontName = "@" + fontName;
                        }

                        // Size index 0 gives 16 and any other value gives 24. These match the
                        // 16x16 and 24x24 sizes that CheckUsedNameInPrinter looks for.
                        int pointSize = select.fontSize == 0 ? 16 : 24;
                        // Asian IDs get an "AZ" prefix, and the path ends in a language suffix
                        // after the last underscore. An ID of "1" gives "AZ1" and "AZ1_CT", and
                        // USB mode copies that file to ASIAFONT\CT1.AFNT.
                        fontID = "AZ" + select.fontID;
                        path = CommonUtils.TempFolderpath + fontID + "_CT";
                        // The printer-side name is the user's custom name when one was chosen,
                        // otherwise a fixed default for the language.
                        CustomFontName = select.bCustomFontName ? select.customFontName : "Chinese_CT";
                        //136 is CHINESEBIG5_CHARSET
                        if (Environment.Is64BitProcess)
                        {
                            QlabelDlg.FontFile_64.CreateCTFontFile(Pnl_USBDrive.Handle, (path + "\0").ToCharArray(), (fontName + "\0").ToCharArray(), (CustomFontName + "\0").ToCharArray(), 136, pointSize, ref logFont, select.fontID[0]);
                        }
                        else
                        {
                            QlabelDlg.FontFile.CreateCTFontFile(Pnl_USBDrive.Handle, (path + "\0").ToCharArray(), (fontName + "\0").ToCharArray(), (CustomFontName + "\0").ToCharArray(), 136, pointSize, ref logFont, select.fontID[0]);

                        }
                    }
                    break;
                case FontType.AsianCN:
                    {
                        // Unlike the CT case, the face here is always the fixed default; m_logFont
                        // is not consulted.
                        string fontName = "NSimSun";
                        QlabelDlg.LOGFONT logFont = new QlabelDlg.LOGFONT();

                        int pointSize = select.fontSize == 0 ? 16 : 24;
                        fontID = "AZ" + select.fontID;
                        path = CommonUtils.TempFolderpath + fontID + "_CN";
                        CustomFontName = select.bCustomFontName ? select.customFontName : "Chinese_CN";
                        //134 is GB2312_CHARSET
                        if (Environment.Is64BitProcess)
                        {
                            QlabelDlg.FontFile_64.CreateCNFontFile(Pnl_USBDrive.Handle, (path + "\0").ToCharArray(), (fontName + "\0").ToCharArray(), (CustomFontName + "\0").ToCharArray(), 134, pointSize, ref logFont, select.fontID[0]);
                        }
                        else
                        {
                            QlabelDlg.FontFile.CreateCNFontFile(Pnl_USBDrive.Handle, (path + "\0").ToCharArray(), (fontName + "\0").ToCharArray(), (CustomFontName + "\0").ToCharArray(), 134, pointSize, ref logFont, select.fontID[0]);
                        }
                    }
                    break;

                case FontType.AsianJapan:
                    {
                        string fontName = "MS Mincho";
                        QlabelDlg.LOGFONT logFont = new QlabelDlg.LOGFONT();

                        int pointSize = select.fontSize == 0 ? 16 : 24;
                        fontID = "AZ" + select.fontID;
                        path = CommonUtils.TempFolderpath + fontID + "_JP";
                        CustomFontName = select.bCustomFontName ? select.customFontName : "Japanese";
                        //128 is SHIFTJIS_CHARSET
                        if (Environment.Is64BitProcess)
                        {
                            QlabelDlg.FontFile_64.CreateJPFontFile(Pnl_USBDrive.Handle, (path + "\0").ToCharArray(), (fontName + "\0").ToCharArray(), (CustomFontName + "\0").ToCharArray(), 128, pointSize, ref logFont, select.fontID[0]);
                        }
                        else
                        {
                            QlabelDlg.FontFile.CreateJPFontFile(Pnl_USBDrive.Handle, (path + "\0").ToCharArray(), (fontName + "\0").ToCharArray(), (CustomFontName + "\0").ToCharArray(), 128, pointSize, ref logFont, select.fontID[0]);
                        }
                    }
                    break;

                case FontType.AsianKorea:
                    {
                        string fontName = "GulimChe";
                        QlabelDlg.LOGFONT logFont = new QlabelDlg.LOGFONT();

                        int pointSize = select.fontSize == 0 ? 16 : 24;
                        fontID = "AZ" + select.fontID;
                        path = CommonUtils.TempFolderpath + fontID + "_KR";
                        CustomFontName = select.bCustomFontName ? select.customFontName : "Korean";
                        //129 is HANGUL_CHARSET
                        if (Environment.Is64BitProcess)
                        {
                            QlabelDlg.FontFile_64.CreateKOFontFile(Pnl_USBDrive.Handle, (path + "\0").ToCharArray(), (fontName + "\0").ToCharArray(), (CustomFontName + "\0").ToCharArray(), 129, pointSize, ref logFont, select.fontID[0]);
                        }
                        else
                        {
                            QlabelDlg.FontFile.CreateKOFontFile(Pnl_USBDrive.Handle, (path + "\0").ToCharArray(), (fontName + "\0").ToCharArray(), (CustomFontName + "\0").ToCharArray(), 129, pointSize, ref logFont, select.fontID[0]);
                        }
                    }
                    break;

                // TTF from file takes the same list, whose entries are the font files.
                case FontType.TTFFile:
                case FontType.TTF:
                    {
                        QlabelDlg.TTFFontSelect ttfSelect = new QlabelDlg.TTFFontSelect();
                        ttfSelect.workDir = CommonUtils.TempFolderpath;
                        // Converting the character to a number and back yields the same character,
                        // the first character of the chosen ID.
                        ttfSelect.charIndex = Convert.ToChar(Convert.ToInt16(select.fontID[0]));
                        ttfSelect.downloadName = ttfSelect.workDir + "\\T" + ttfSelect.charIndex + "_DownloadTTF";
                        if (ttfSelect.ShowDialog() == DialogResult.OK)
                        {
                            // The TTF name follows the colon. USB mode copies the file as
                            // TTF\<name>.TTF using the text after the last ':'.
                            fontID = "T" + select.fontID + ":" + ttfSelect.TTFFontName;
                            // path is set only when the TTF dialog returns OK. Otherwise it stays
                            // empty and no row is added.
                            path = ttfSelect.downloadName;
                        }
                    }
                    break;

                case FontType.TTFTable:
                    {
                        OpenFileDialog dlg = new OpenFileDialog();
                        dlg.RestoreDirectory = true;
                        dlg.CheckFileExists = true;
                        dlg.CheckPathExists = true;
                        dlg.InitialDirectory = Application.StartupPath + "\\TTF_Table";
                        dlg.Multiselect = false;
                        dlg.Filter = "BIN files (*.bin)|*.bin|All files (*.*)|*.*";
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            byte[] i_pData = new byte[1024];

                            int slashIndex, dotIndex;

                            // For "C:\x\TTF_Table\big5.bin", tableName is "big5", the name between
                            // the last path separator and the last dot.
                            slashIndex = dlg.FileName.LastIndexOf(Path.DirectorySeparatorChar);
                            dotIndex = dlg.FileName.LastIndexOf('.');

                            string tableName = dlg.FileName.Substring(slashIndex + 1, dotIndex - 1 - slashIndex);

                            // For an ID "A" and table "big5" the object name is "TA_big5". USB
                            // mode recognises the table by "_DownloadTTFFontTable" in the path and
                            // copies it to TTABLE.
                            fontID = "T" + select.fontID + "_" + tableName;
                            path = CommonUtils.TempFolderpath + fontID + "_DownloadTTFFontTable";

                            StreamWriter swFile = new StreamWriter(path);
                            StreamReader srFile = new StreamReader(dlg.FileName);

                            FileInfo tableFile = new FileInfo(dlg.FileName);
                            long len = tableFile.Length;

                            // Two command lines go ahead of the raw table bytes: ~MDELB with the
                            // ID character, then ~H,TTF_TABLE with the ID character joined to the
                            // table name and the table's byte length, ending with a bare carriage
                            // return.
                            swFile.Write("\r\n~MDELB," + select.fontID[0] + "\r\n");
                            swFile.Write("\r\n~H,TTF_TABLE," + select.fontID[0] + tableName + "," + len + '\r');

                            // The flush must come before the BaseStream writes. Otherwise the
                            // buffered text header would land after the binary data.
                            swFile.Flush();

                            while (true)
                            {
                                // Reading through BaseStream copies the bytes unchanged with no
                                // text decoding; the reader has not read yet, so the stream is at
                                // position 0.
                                int i_Count = srFile.BaseStream.Read(i_pData, 0, 1024);
                                if (i_Count <= 0)
                                    break;
                                swFile.BaseStream.Write(i_pData, 0, i_Count);
                            }
                            srFile.Close();
                            swFile.Close();
                        }
                    }
                    break;
            }

            Enabled = true;
            loading.Close();

            // A cancelled dialog in any branch leaves path empty or pointing at no file, so
            // nothing is added.
            if (!File.Exists(path))
                return;

            FileInfo info = new FileInfo(path);

            // A generated file of zero bytes is reported as a creation error and is not listed.
            if (info.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(fontID + "_DownloadFont Font File Create ERROR.");
                return;
            }

            DownloadGrid_AddRow(Grid_Download_FileList, new DownloadFile(FileType.Font, fontID, path, (int)info.Length));
            TotalDownloadSize += (int)info.Length;
        }

        /// <summary>
        /// Turns each selected .dbf or .csv file into a temp file with printer command lines
        /// followed by the file's bytes, then adds it as a Database row. The row's size is the
        /// source file's length, not the temp file's.
        /// </summary>
        private void Btn_Download_DB_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = true;
            dlg.InitialDirectory = Application.StartupPath;
            dlg.Filter = "All(*.dbf;*.csv)|*.dbf;*.csv";
            dlg.Filter +=
            "|*.dbf|*.dbf|*.csv|*.csv|*.*|*.*";
            // A cancelled dialog leaves FileNames empty and the method returns.
            dlg.ShowDialog();

            if (dlg.FileNames.Length < 1) return;
            List<string> filename = dlg.FileNames.ToList<string>();

            byte[] i_pData = new byte[2048];

            for (int i = 0; i < dlg.FileNames.Length; i++)
            {
                FileInfo info = new FileInfo(filename[i]);
                var ext = Path.GetExtension(filename[i]).ToUpper();
                var name = Path.GetFileName(filename[i]);
                var namenoext = Path.GetFileNameWithoutExtension(filename[i]);

                // Files over 1 MB ask for confirmation, and No skips only that file. A
                // 1,572,864-byte file is 1.5 MB and prompts; exactly 1,048,576 bytes is 1.0 and
                // does not.
                if ((info.Length / 1024.0 / 1024.0 > 1) && MessageBox.Show("Files larger than 1MB may impact printer's performance.\r\nWould you like to continue?\r\nNote: CSV supports up to 2,000 data".Replace("\\r", "\r").Replace("\\n", "\n"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    continue;

                if (info.Length == 0)
                {
                    string strMsg = " File Size is Zero, Skip This File ...";
                    strMsg = name + strMsg;
                    System.Windows.Forms.MessageBox.Show(strMsg, "");
                    continue;
                }

                // The temp name depends only on the base name, so "a.dbf" and "a.csv" map to the
                // same "a_DBF" file, and the later one overwrites what the earlier row points at.
                string downloadfilename = CommonUtils.TempFolderpath + "\\" + namenoext + "_DBF";
                StreamWriter swFile = new StreamWriter(downloadfilename);

                StreamReader srFile = new StreamReader(filename[i]);
                long len = info.Length;

                // The extension was upper-cased, so ".dbf" and ".DBF" both match.
                if (ext == ".DBF")
                {
                    swFile.Write("~MDELD," + namenoext + "\r\n");
                    swFile.Write("~L,DBASE," + namenoext + "," + info.Length + "\r\n");
                    // Flushed so the text header is written before the raw bytes that go straight
                    // to BaseStream.
                    swFile.Flush();
                    while (true)
                    {
                        Array.Clear(i_pData, 0, i_pData.Length);
                        int i_Count = srFile.BaseStream.Read(i_pData, 0, i_pData.Length);
                        if (i_Count == 0)
                            break;

                        swFile.BaseStream.Write(i_pData, 0, i_Count);
                    }
                }
                else if (ext == ".CSV")
                {
                    // The delimiter comes first from schema.ini in the file's folder, using the
                    // section named after the file and its Format key. "TabDelimited" gives a tab.
                    // A longer value gives its 11th character, so "Delimited(;)" yields ";".
                    // Otherwise the user is asked.
                    var delimiter = "";
                    var schema = new clsIniFile(Path.GetDirectoryName(filename[i]) + "\\schema.ini");
                    var format = schema.ReadString(Path.GetFileName(filename[i]), "Format", delimiter);
                    if (format == "TabDelimited")
                        delimiter = "\t";
                    else if (string.IsNullOrEmpty(format) == false && format.Length > 10)
                        delimiter = format[10] + "";
                    else
                    {
                        AskCsvDelimiter ask = new AskCsvDelimiter();
                        // Cancelling returns from the whole method, so later files in the
                        // selection are skipped too. The temp file already opened is closed and
                        // stays on disk.
                        if (ask.ShowDialog() != DialogResult.OK)
                        {
                            swFile.Close();
                            srFile.Close();
                            return;
                        }
                        // Fixed choices are comma, semicolon, space and tab. Any other selection
                        // uses the typed text, and empty text falls back to a comma.
                        if (ask.Cbo_Delimiter.SelectedIndex == 0)//,
                            delimiter = ",";
                        else if (ask.Cbo_Delimiter.SelectedIndex == 1)//;
                            delimiter = ";";
                        else if (ask.Cbo_Delimiter.SelectedIndex == 2)//" "
                            delimiter = " ";
                        else if (ask.Cbo_Delimiter.SelectedIndex == 3)//Tab
                            delimiter = "\t";
                        else
                        {
                            delimiter = ask.Cbo_Delimiter.Text;
                            if (string.IsNullOrEmpty(delimiter))
                                delimiter = ",";
                        }
                    }

                    // EF BB BF (239, 187, 191) is the UTF-8 byte order mark. Detection only runs
                    // for streams longer than 3 bytes.
                    bool hasBOM = false;
                    if (srFile.BaseStream.Length > 3)
                    {
                        byte[] bom = new byte[3];
                        var length = srFile.BaseStream.Read(bom, 0, 3);
                        // Rewinds so the copy loop starts from the beginning of the file.
                        srFile.BaseStream.Position = 0;
                        if (bom[0] == 239 && bom[1] == 187 && bom[2] == 191)
                            hasBOM = true;
                    }

                    // The header length excludes the mark. A 1000-byte file with a BOM announces
                    // 997, though the row still records 1000.
                    if (hasBOM)
                        len = info.Length - 3;
                    swFile.Write("~MDELD," + namenoext + "\r\n");
                    swFile.Write("^XSET,CSV,DELIMITER," + delimiter + "\r\n");
                    swFile.Write("~L,DBASECSV," + namenoext + "," + len + "\r\n");

                    swFile.Flush();
                    while (true)
                    {
                        // On the first pass only, the three mark bytes are read and dropped before
                        // copying begins.
                        if (hasBOM)
                        {
                            srFile.BaseStream.Read(i_pData, 0, 3);
                            hasBOM = false;
                        }

                        Array.Clear(i_pData, 0, i_pData.Length);
                        int i_Count = srFile.BaseStream.Read(i_pData, 0, i_pData.Length);
                        if (i_Count == 0)
                            break;

                        swFile.BaseStream.Write(i_pData, 0, i_Count);
                    }
                }

                swFile.Close();
                srFile.Close();

                // The row points at the temp file, whose command header makes it larger than the
                // recorded size.
                DownloadGrid_AddRow(Grid_Download_FileList, new DownloadFile(FileType.Database, namenoext, downloadfilename, (int)info.Length));
                TotalDownloadSize += (int)info.Length;
            }
        }

        /// <summary>
        /// Appends one row for mInfo and renumbers every row header from 1. It re-invokes itself on
        /// the UI thread when called from another thread. Any exception while adding is caught and
        /// discarded without a message.
        /// </summary>
        private void DownloadGrid_AddRow(DataGridView mGrid, DownloadFile mInfo)
        {
            try
            {
                if (InvokeRequired)
                {
                    UpdateGrid_CallBack call = new UpdateGrid_CallBack(DownloadGrid_AddRow);
                    this.Invoke(call, new object[] { mGrid, mInfo });
                }
                else
                {
                    lock (new object())
                    {
                        // Growing RowCount by one appends an empty row at the end, which the next
                        // lines fill by column name.
                        mGrid.RowCount += 1;
                        mGrid.Rows[mGrid.RowCount - 1].Cells["Col_Download_Type"].Value = mInfo.Type.ToString();
                        mGrid.Rows[mGrid.RowCount - 1].Cells["Col_Download_ObjName"].Value = mInfo.Name;
                        mGrid.Rows[mGrid.RowCount - 1].Cells["Col_Download_OrgFile"].Value = mInfo.FilePath;
                        // Size is stored as an int, and Start Download casts the cell Value
                        // straight to int, so it must stay that type.
                        mGrid.Rows[mGrid.RowCount - 1].Cells["Col_Download_Size"].Value = mInfo.Size;
                        // Every header is renumbered because a removed row shifts the ones below
                        // it.
                        for (int i = 0; i < mGrid.RowCount; i++)
                            mGrid.Rows[i].HeaderCell.Value = (i + 1).ToString();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// A hand cursor appears only over data cells; the column header row and the row header
        /// column are skipped by the index checks.
        /// </summary>
        private void Grid_Download_FileList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0) return;
            if (e.RowIndex >= 0)
                Grid_Download_FileList.Cursor = Cursors.Hand;
        }

        private void Grid_Download_FileList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0) return;
            Grid_Download_FileList.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Clicking any cell of a data row offers to remove that row. On Yes, the row's file is
        /// deleted only when it lies in the temp folder, its size is subtracted from the total, and
        /// the row is removed. Errors are shown in a message box.
        /// </summary>
        private void Grid_Download_File_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;
                // The grid is disabled while the confirmation is open and enabled again after the
                // answer.
                Grid_Download_FileList.Enabled = false;
                int row = e.RowIndex;
                String type = Grid_Download_FileList.Rows[row].Cells[0].Value.ToString();
                int column = e.ColumnIndex;
                if (CommonUtils.ShowPopupMessage(ShowMessage.RemoveItemFromListMessage, "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    //刪除檔案
                    try
                    {
                        var file = Grid_Download_FileList.Rows[row].Cells[2].Value.ToString();
                        // Deletion is limited to files inside the temp folder, where font and
                        // database rows point. Graphic, text and any-file rows point at the
                        // user's own files.
                        if (File.Exists(file) && Path.GetFullPath(file).StartsWith(Path.GetFullPath(CommonUtils.TempFolderpath), StringComparison.OrdinalIgnoreCase))
                            File.Delete(Grid_Download_FileList.Rows[row].Cells[2].Value.ToString());
                    }
                    catch (Exception)
                    {

                    }

                    // Size is subtracted before the row is removed, while its cell is still
                    // readable.
                    TotalDownloadSize -= int.Parse(Grid_Download_FileList.Rows[row].Cells[3].Value.ToString());
                    Grid_Download_FileList.Rows.RemoveAt(row);
                }
                Grid_Download_FileList.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Occur in Download_CellClick().\r\n" + ex.ToString());
            }

            Grid_Download_FileList.Refresh();
        }

        /// <summary>
        /// Shared by the enable and disable buttons. The button's Name decides whether an empty
        /// LABELDIR\TEXT\AutoFileCopy.TXT marker file is created or deleted on the USB path.
        /// Nothing happens if the folder is missing or UDiskFunc_CreateDir returns false.
        /// </summary>
        private void Btn_AutoFileCopy_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(Tb_USBPath.Text))
                return;

            if (!GlobalInfo.UDisk.UDiskFunc_CreateDir(Tb_USBPath.Text))
                return;

            string path = Tb_USBPath.Text;

            // Adds a backslash only when one is not already there: "E:\" stays as it is, and
            // "E:\backup" becomes "E:\backup\".
            if (Tb_USBPath.Text[Tb_USBPath.Text.Length - 1] != '\\')
                path = path + "\\";

            path = path + "LABELDIR\\TEXT\\AutoFileCopy.TXT";

            var btn = (sender as Button);

            if (btn.Name.Contains("Enable"))
            {
                if (!File.Exists(path))
                {
                    // The handle from File.Create is disposed at once so the marker file is not
                    // left open.
                    using (File.Create(path)) { }
                }
            }
            else
            {
                if (File.Exists(path))
                    File.Delete(path);
            }
        }
        /// <summary>
        /// Only an OK result updates both the text box and USBDrivePath.
        /// </summary>
        private void Btn_USBPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                Tb_USBPath.Text = folderBrowserDialog.SelectedPath;
                USBDrivePath = Tb_USBPath.Text;
            }
        }

        /// <summary>
        /// Processes every row in grid order. In USB mode each file is copied into a LABELDIR
        /// subfolder by type. In printer mode each row's bytes are sent after a status check.
        /// Success clears the grid and resets the total; otherwise a failure message is shown.
        /// </summary>
        private void Btn_Download_StartDownload_Click(object sender, EventArgs e)
        {
            if (Grid_Download_FileList.RowCount == 0) return;

            int totaldownloadsize = 0;
            foreach (DataGridViewRow row in Grid_Download_FileList.Rows)
                totaldownloadsize += (int)row.Cells["Col_Download_Size"].Value;

            // Cleared first so that every early return leaves it false.
            success = false;

            if (USBDriveMode)
            {
                string uDiskPath = Tb_USBPath.Text;
                try
                {
                    if (!Directory.Exists(uDiskPath))
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid UDisk path.");
                        return;
                    }

                    if (!GlobalInfo.UDisk.UDiskFunc_CreateDir(Tb_USBPath.Text))
                        return;

                    string path = Tb_USBPath.Text;
                    if (Tb_USBPath.Text[Tb_USBPath.Text.Length - 1] != '\\')
                        path = path + "\\";

                    path = path + "LABELDIR\\";

                    Thread.Sleep(100);

                    foreach (DataGridViewRow row in Grid_Download_FileList.Rows)
                    {
                        // The stored type name is turned back into a FileType.
                        FileType type = (FileType)Enum.Parse(typeof(FileType), row.Cells[0].Value as String);
                        string name = row.Cells[1].Value as String;
                        string file = row.Cells[2].Value as String;
                        switch (type)
                        {
                            // The image is converted to 1 bit per pixel by ImgProc and saved as
                            // PNG bytes under IMG\<name>.IMG.
                            case FileType.IMG:
                                using (var sourceBitmap = new Bitmap(file))
                                using (MemoryStream mstore = new MemoryStream())
                                using (var monoBitmap = ImgProc.AnyBitmapTo1Bits(sourceBitmap))
                                {
                                    monoBitmap.Save(mstore, ImageFormat.Png);
                                    byte[] p = mstore.ToArray();
                                    File.WriteAllBytes(path + "IMG\\" + name + ".IMG", p);
                                }
                                break;
                            case FileType.Font:
                                // The first character of the object name picks the font kind set
                                // by the font handler: 'A' for Asian, 'T' for TTF or TTF table,
                                // 'V' for soft. For example, "VA" is copied to FNT\A.FNT.
                                if (name[0] == 'A')
                                {
                                    string font = file.Substring(file.LastIndexOf('_') + 1);
                                    // File.Copy without an overwrite flag throws if the target
                                    // exists, which ends the whole copy in the catch below.
                                    File.Copy(file, path + "ASIAFONT\\" + font + name[2] + ".AFNT");
                                }
                                else if (name[0] == 'T')
                                {
                                    if (file.Contains("_DownloadTTFFontTable"))
                                        File.Copy(file, path + "TTABLE\\" + name + ".TTF_TABLE");
                                    else
                                    {
                                        string ttf = name.Substring(name.LastIndexOf(':') + 1);
                                        File.Copy(file, path + "TTF\\" + ttf + ".TTF");
                                    }
                                }
                                else if (name[0] == 'V')
                                    File.Copy(file, path + "FNT\\" + name[1] + ".FNT");
                                break;
                            case FileType.Database:
                                // The copied file is the temp file, which includes the command
                                // header lines.
                                File.Copy(file, path + "DBF\\" + name + ".DBF");
                                break;
                            case FileType.TextFile:
                                String filename = Path.GetFileName(file);
                                File.Copy(file, path + "TEXT\\" + filename);
                                break;
                            // AnyFile has no case here; its button is disabled in USB mode, so
                            // such rows cannot be added in that mode.
                            case FileType.Label:
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any error stops at the failing row with its message and returns. Files
                    // already copied stay on the drive, and the grid and total are kept.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    return;
                }
                success = true;
            }
            else
            {
                // Nothing is sent if the status check fails.
                if (configPage.sendStatusCheckBeforeCmd(3d) == false)
                    return;

                Thread.Sleep(100);

                // The download succeeds only when every row is sent.
                success = true;
                foreach (DataGridViewRow row in Grid_Download_FileList.Rows)
                {
                    FileType type = (FileType)Enum.Parse(typeof(FileType), row.Cells[0].Value as String);
                    string name = row.Cells[1].Value as String;
                    string file = row.Cells[2].Value as String;
                    switch (type)
                    {
                        // The frame is "~EN,name,length\r", then the PNG bytes, then "\r\n". For
                        // "logo" with a 300-byte PNG, the 13-byte header plus 300 plus 2 gives 315
                        // bytes.
                        case FileType.IMG:
                            using (var sourceBitmap = new Bitmap(file))
                            using (MemoryStream mstore = new MemoryStream())
                            using (var monoBitmap = ImgProc.AnyBitmapTo1Bits(sourceBitmap))
                            {
                                monoBitmap.Save(mstore, ImageFormat.Png);
                                byte[] png = mstore.ToArray();
                                Console.WriteLine(png.Length);
                                byte[] cmd = Encoding.ASCII.GetBytes("~EN," + name + "," + png.Length + "\r");
                                Console.WriteLine("~EN," + name + "," + png.Length + "\r");
                                Byte[] p = new byte[cmd.Length + png.Length + Encoding.ASCII.GetBytes("\r\n").Length];
                                System.Array.Copy(cmd, 0, p, 0, cmd.Length);
                                System.Array.Copy(png, 0, p, cmd.Length, png.Length);
                                System.Array.Copy(Encoding.ASCII.GetBytes("\r\n"), 0, p, cmd.Length + png.Length, Encoding.ASCII.GetBytes("\r\n").Length);
                                success &= configPage.sendBytesWithoutResult(p);
                            }
                            break;
                        case FileType.Font:
                        // These rows are sent byte for byte; font and database temp files already
                        // carry their command headers.
                        case FileType.Database:
                        case FileType.AnyFile:
                            {
                                Byte[] p = File.ReadAllBytes(file);
                                success &= configPage.sendBytesWithoutResult(p);
                            }
                            break;
                        case FileType.TextFile:
                            {
                                Byte[] data = File.ReadAllBytes(file);
                                // The text length is zero-padded to 8 digits, so 1234 bytes
                                // becomes "00001234", followed by the data and "\r\n".
                                string allcmd = "~MSETT," + name + "\r" + data.Length.ToString().PadLeft(8, '0');
                                Byte[] cmd = Encoding.ASCII.GetBytes(allcmd);
                                Byte[] p = new byte[cmd.Length + data.Length + Encoding.ASCII.GetBytes("\r\n").Length];
                                System.Array.Copy(cmd, 0, p, 0, cmd.Length);
                                System.Array.Copy(data, 0, p, cmd.Length, data.Length);
                                System.Array.Copy(Encoding.ASCII.GetBytes("\r\n"), 0, p, cmd.Length + data.Length, Encoding.ASCII.GetBytes("\r\n").Length);
                                success &= configPage.sendBytesWithoutResult(p);
                            }
                            break;
                        case FileType.Label:
                            break;
                    }

                    // Each row's size is subtracted as it is processed, whatever its send result.
                    TotalDownloadSize -= int.Parse(row.Cells[3].Value.ToString());
                }
            }

            // The USB error path has already returned, so reaching a false value here means a
            // printer send failed.
            if (success)
            {
                Grid_Download_FileList.Rows.Clear();
                TotalDownloadSize = 0;
                CommonUtils.ShowPopupMessage(ShowMessage.DownloadFinishedMessage, "", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            else
                CommonUtils.ShowPopupMessage(ShowMessage.DownloadFailedMessage, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// Deletes only the files directly in the temp folder; subfolders are left alone. Any error
        /// is ignored so the form can still close. Rows that point at the user's own files are not
        /// affected.
        /// </summary>
        private void DownloadObject_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (Directory.Exists(CommonUtils.TempFolderpath))
                {
                    foreach (string file in Directory.GetFiles(CommonUtils.TempFolderpath))
                        File.Delete(file);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fills the four used-ID lists from the printer's ~MDIR reply. It clears them first, and
        /// in USB mode leaves them empty. Each reply line is split on spaces; the type is the third
        /// field from the end, and the ID is the text before the last occurrence of that type on
        /// the line. For font types only the first character of the ID is recorded.
        /// </summary>
        private void CheckUsedNameInPrinter()
        {
            foreach (var list in usedFontID)
            {
                list.Clear();
            }

            if (USBDriveMode)
                return;

            string[] lineSeparator = { "\r\n" };
            string[] fieldSeparator = { " " };
            string[] msgs = configPage.sendCmdAndGetResult("~MDIR", 3d, true).Split(lineSeparator, StringSplitOptions.RemoveEmptyEntries);
            if (msgs.Length == 0) return;
            for (int i = 0; i < msgs.Length; i++)
            {
                // Lines starting with a NUL character are skipped; RemoveEmptyEntries has already
                // dropped empty lines.
                if (msgs[i][0] == '\0') continue;

                String[] fields = msgs[i].Split(fieldSeparator, StringSplitOptions.RemoveEmptyEntries);

                if (fields.Length > 2)
                {
                    int fieldCount = fields.Length;
                    string id = "";
                    // Joins fields 0 to count-4 with spaces. For "MY FONT FNT 10 20" this gives
                    // "MY FONT". With exactly three fields the loop does not run and id stays
                    // empty.
                    for (int j = fieldCount - 4; j >= 0; j--)
                    {
                        if (id != "")
                            id = fields[j] + " " + id;
                        else
                            id = fields[j];
                    }
                    if (fields.Length > 3)
                    {
                        var typeField = fields[fields.Length - 3];
                        // The search moves on to the last occurrence because the name itself may
                        // contain the type text. For "FNT FNT 10 20" the last "FNT" is at index 4,
                        // so the ID is "FNT". Taking a substring also keeps the spacing inside the
                        // name.
                        int index = msgs[i].IndexOf(typeField);
                        while (msgs[i].IndexOf(typeField, index + 1) > -1)
                        {
                            index = msgs[i].IndexOf(typeField, index + 1);
                        }
                        id = msgs[i].Substring(0, index).Trim();
                    }

                    // A FNT ID such as "C1xyz" (first char B to Z, second 0 or 1) becomes "C1
                    // (EPL)".
                    if (id.Length > 2 && fieldCount > 2 && fields[fieldCount - 3] == "FNT")
                    {
                        if (((id[0] >= 'B') && (id[0] <= 'Z')) && ((id[1] >= '0') && (id[1] <= '1')))
                        {
                            id = id.Substring(0, 2) + " (EPL)";
                        }
                    }

                    // An empty ID becomes a single space so that Substring(0, 1) in the cases
                    // below has a character to take.
                    if (id == "")
                        id = " ";
                    // LBL, IMG, DBF and TXT entries record nothing. TTF_TABLE, TTF and FNT record
                    // the first character of the ID in their own list.
                    switch (fields[fieldCount - 3])
                    {
                        case "LBL":
                            break;
                        case "IMG":
                            break;
                        case "DBF":
                            break;
                        case "TXT":
                            break;

                        case "TTF_TABLE":
                            usedTTFTableID.Add(id.Substring(0, 1));
                            break;
                        case "TTF":
                            usedTTFID.Add(id.Substring(0, 1));
                            break;
                        case "FNT":
                            usedSoftFNTID.Add(id.Substring(0, 1));
                            break;

                        default:
                            if (fieldCount > 5)
                            {
                                // Other types are counted as Asian fonts only with more than five
                                // fields and a 16x16 or 24x24 size field, the sizes the font
                                // handler produces; the first character of the first field is
                                // recorded.
                                if (fields[fieldCount - 4] == "16x16" || fields[fieldCount - 4] == "24x24")
                                    usedAsianID.Add(fields[0].Substring(0, 1));
                            }
                            break;
                    }
                }
            }
        }
    }
}

/*
 * Lists the files for the Download panel, deletes them, and sends firmware updates. Files come
 * either from LABELDIR subfolders under a chosen USB folder or from the printer's "~MDIR" reply.
 * Each listing fills its own set of three dictionaries, keyed by node Name ("Itm_0", "Itm_1", …),
 * which TreeView_DrawNode reads back as the type, name and size columns. After each listing the
 * tree is copied into tempUSBTreeView or tempPrinterTreeView, so switching modes restores the last
 * list without scanning again. Deletes remove files by the path in each node's Tag, or send
 * "~MDEL" commands and then list the printer again. Firmware files are either sent as they are or
 * first wrapped in a temporary file with a header, a CRC and padding.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Management;
using System.Linq;

using Microsoft.Win32;

using QLabelSDK;
using QLabelSDK.Component;

namespace GoTool_2
{
    public partial class ConfigPage : Form
    {
        #region TreeView
        /// <summary>
        /// Owner-draws three columns per node, in the order type, name, size. GetDrawRectangle
        /// advances posX and colIndex by ref, so the order of the calls sets the order of the columns.
        /// Which tables are read depends on the current mode, and every lookup is keyed by the
        /// node's Name.
        /// </summary>
        private void TreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Nodes without their own font fall back to the form's font, so measuring and drawing
            // always have a font.
            Font mFont = e.Node.NodeFont;
            if (mFont == null) mFont = Font;

            int posX = 0;
            int colIndex = 0;
            // Vertical offset that centres the text in the row. With bounds 20 px high and a 13 px
            // font, offsetY is 3.
            int offsetY = (e.Bounds.Height - (int)mFont.GetHeight(e.Graphics)) / 2;
            // Both modes use the same "Itm_n" naming scheme, so a node Name alone cannot tell
            // which listing it came from; bUSBDriveMode picks the matching set of tables.
            if (bUSBDriveMode)
            {
                Rectangle rect = TreeViewPro.GetDrawRectangle(ref e, ref posX, ref colIndex, Grid_Download_Column, offsetY);
                // With no type entry, the node's own Text fills the type column. ShowFile clears
                // Hash_USBFileType and adds nothing to it, so USB rows show Text such as "Soft
                // Font", or an empty string for label and image files.
                if (!Hash_USBFileType.ContainsKey(e.Node.Name))
                    e.Graphics.DrawString(e.Node.Text, mFont, Brushes.Black, rect);
                else
                    e.Graphics.DrawString(Hash_USBFileType[e.Node.Name], mFont, Brushes.Black, rect);

                rect = TreeViewPro.GetDrawRectangle(ref e, ref posX, ref colIndex, Grid_Download_Column, offsetY);
                // A node with no name entry, such as a category node, leaves the name column blank
                // while still advancing posX, so the size column stays aligned.
                if (Hash_USBFileName.ContainsKey(e.Node.Name))
                    e.Graphics.DrawString(Hash_USBFileName[e.Node.Name], mFont, Brushes.Black, rect);

                rect = TreeViewPro.GetDrawRectangle(ref e, ref posX, ref colIndex, Grid_Download_Column, offsetY);
                if (Hash_USBFileSize.ContainsKey(e.Node.Name))
                    e.Graphics.DrawString(Hash_USBFileSize[e.Node.Name], mFont, Brushes.Black, rect);
            }
            else
            {
                // Same three columns, read from the tables GetDirFromPrinter fills.
                // GetDirFromPrinter also clears Hash_FileType without adding entries, so here too
                // the type column comes from node Text.
                Rectangle rect = TreeViewPro.GetDrawRectangle(ref e, ref posX, ref colIndex, Grid_Download_Column, offsetY);
                if (!Hash_FileType.ContainsKey(e.Node.Name))
                    e.Graphics.DrawString(e.Node.Text, mFont, Brushes.Black, rect);
                else
                    e.Graphics.DrawString(Hash_FileType[e.Node.Name], mFont, Brushes.Black, rect);

                rect = TreeViewPro.GetDrawRectangle(ref e, ref posX, ref colIndex, Grid_Download_Column, offsetY);
                if (Hash_FileName.ContainsKey(e.Node.Name))
                    e.Graphics.DrawString(Hash_FileName[e.Node.Name], mFont, Brushes.Black, rect);

                rect = TreeViewPro.GetDrawRectangle(ref e, ref posX, ref colIndex, Grid_Download_Column, offsetY);
                if (Hash_FileSize.ContainsKey(e.Node.Name))
                    e.Graphics.DrawString(Hash_FileSize[e.Node.Name], mFont, Brushes.Black, rect);
            }
        }        

        /// <summary>
        /// Can be called from a worker thread. Invoke re-runs the same method on the UI thread and
        /// waits for it, and that second call takes the else branch. Any exception is shown in a
        /// message box instead of reaching the caller.
        /// </summary>
        public void TreeView_ExpandAll(TreeViewPro mTreeView)
        {
            try
            {
                if (InvokeRequired)
                {
                    TreeView_CallBack treeView_CallBack = TreeView_ExpandAll;
                    Invoke(treeView_CallBack, new object[] { mTreeView });
                }
                else
                {
                    mTreeView.ExpandAll();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Same thread handling as TreeView_ExpandAll. Refresh forces a repaint, which runs
        /// TreeView_DrawNode again for every visible node.
        /// </summary>
        public void TreeView_Refresh(TreeViewPro mTreeView)
        {
            try
            {
                if (InvokeRequired)
                {
                    TreeView_CallBack treeView_CallBack = TreeView_Refresh;
                    Invoke(treeView_CallBack, new object[] { mTreeView });
                }
                else
                {
                    mTreeView.Refresh();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region Event Function
        #region Download Panel
        /// <summary>
        /// Both radio buttons share this handler, which fires for the button that was cleared as
        /// well as the one that was set; the Checked test keeps only the newly selected one. The
        /// mode is chosen by the substring "USB" or "Printer" in the control's Name.
        /// </summary>
        private void Rb_Download_File_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton mRB = (RadioButton)sender;
            if (mRB.Name.Contains("USB") && mRB.Checked)
            {
                bUSBDriveMode = true;
                Pnl_Download_USBDrivePath.Visible = true;
                Btn_Download_Delete.Enabled = true;
                Btn_Download_DeleteAll.Enabled = true;
                // The rescan writes a fresh snapshot into tempUSBTreeView, so the copy below puts
                // the current folder contents into the visible tree.
                Btn_Download_Refresh_Click(null, null);

                CopyTreeView(tempUSBTreeView, TreeView_Download_FileList);
                TreeView_ExpandAll(TreeView_Download_FileList);
                TreeView_Refresh(TreeView_Download_FileList);
            }
            else if (mRB.Name.Contains("Printer") && mRB.Checked)
            {
                bUSBDriveMode = false;
                Pnl_Download_USBDrivePath.Visible = false;
                // Printer mode sends nothing here: it shows the snapshot from the last
                // GetDirFromPrinter. The delete buttons follow bPrinterConnected instead of being
                // enabled outright.
                Btn_Download_Delete.Enabled = bPrinterConnected;
                Btn_Download_DeleteAll.Enabled = bPrinterConnected;

                CopyTreeView(tempPrinterTreeView, TreeView_Download_FileList);
                TreeView_ExpandAll(TreeView_Download_FileList);
                TreeView_Refresh(TreeView_Download_FileList);
            }
        }

        /// <summary>
        /// Only the text box changes; the list stays as it is until Refresh, or a mode switch to
        /// USB, calls ShowFile on the new path.
        /// </summary>
        private void Btn_Download_USBDrivePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                Tb_Download_USBDrivePath.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// The dialog is modal. In USB mode the path it ends with, which may differ from the one
        /// passed in, is written back to both the text box and the saved settings.
        /// </summary>
        private void Btn_Download_DownloadFile_Click(object sender, EventArgs e)
        {
            if (bUSBDriveMode)
            {
                DownloadObject df = new DownloadObject(this, true, Tb_Download_USBDrivePath.Text);
                df.ShowDialog();
                Tb_Download_USBDrivePath.Text = df.USBDrivePath;
                settingValue.download.USBDrivePath = df.USBDrivePath;
            }
            else
            {
                DownloadObject df = new DownloadObject(this, false, "");
                df.ShowDialog();
            }
        }

        /// <summary>
        /// In USB mode every category node below index type_Num is walked, and each checked child's
        /// Tag holds the full path that ShowFile stored. The node at index type_Num is the drive
        /// summary row and is not visited.
        /// </summary>
        private void Btn_Download_Delete_Click(object sender, EventArgs e)
        {
            if (bUSBDriveMode)
            {
                for (int i = 0; i < (int)DownloadObject.FileType.type_Num; ++i)
                {
                    for (int j = 0; j < TreeView_Download_FileList.Nodes[i].Nodes.Count; j++)
                    {
                        if (TreeView_Download_FileList.Nodes[i].Nodes[j].Checked)
                        {
                            string FilePath = (string)TreeView_Download_FileList.Nodes[i].Nodes[j].Tag;
                            // A file already gone is skipped rather than raising an exception; the
                            // rescan afterwards rebuilds the list either way.
                            if (System.IO.File.Exists(FilePath)) System.IO.File.Delete(FilePath);
                        }
                    }
                }
                Btn_Download_Refresh_Click(null, null);
                return;
            }
            else
            {
                // Printer mode collects one CRLF-separated batch of delete commands and sends them
                // in a single call.
                String PrintValue = "";
                for (int j = 0; j < TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.LBL_FILE].Nodes.Count; j++)
                {

                    if (TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.LBL_FILE].Nodes[j].Checked)
                    {
                        // The printer name comes from Hash_FileName under the node's Name, so this
                        // must run before GetDirFromPrinter clears and rebuilds that table.
                        String target = Hash_FileName[TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.LBL_FILE].Nodes[j].Name];
                        PrintValue += "~MDELF," + target + "\r\n";

                        for (int k = 0; k < TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.IMG_FILE].Nodes.Count; k++)
                        {
                            // Deleting a label also deletes images named after it: the label name,
                            // then exactly one hyphen, then a letter, ignoring case. For label
                            // "SHIP", "SHIP-A" and "ship-b" match, but "SHIPX-A" and "SHIP-1" do
                            // not. Regex.Escape keeps characters such as '.' in the name literal.
                            Regex r = new Regex(@"^" + Regex.Escape(target) + "-{1}[A-Za-z]", RegexOptions.IgnoreCase);
                            String imageName = Hash_FileName[TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.IMG_FILE].Nodes[k].Name];
                            if (r.IsMatch(imageName))
                            {
                                PrintValue += "~MDELG," + imageName + "\r\n";
                            }
                        }
                    }
                }
                for (int k = 0; k < TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.IMG_FILE].Nodes.Count; k++)
                {
                    if (TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.IMG_FILE].Nodes[k].Checked)
                    {
                        String target = Hash_FileName[TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.IMG_FILE].Nodes[k].Name];
                        PrintValue += "~MDELG," + target + "\r\n";
                    }
                }
                for (int j = 0; j < TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.FONT_FILE].Nodes.Count; j++)
                {
                    if (TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.FONT_FILE].Nodes[j].Checked)
                    {
                        // Font nodes carry a Tag such as "C,A", set in GetDirFromPrinter from a
                        // type letter and the first character of the name, so a TrueType font
                        // named "A" yields "~MDELC,A". Font nodes without a Tag are skipped.
                        if (TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.FONT_FILE].Nodes[j].Tag != null)
                        {
                            string target = TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.FONT_FILE].Nodes[j].Tag.ToString();
                            PrintValue += "~MDEL" + target + "\r\n";
                        }
                    }
                }
                for (int j = 0; j < TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.DBF_FILE].Nodes.Count; j++)
                {

                    if (TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.DBF_FILE].Nodes[j].Checked)
                    {
                        String target = Hash_FileName[TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.DBF_FILE].Nodes[j].Name];
                        PrintValue += "~MDELD," + target + "\r\n";
                    }
                }
                for (int j = 0; j < TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.TXT_FILE].Nodes.Count; j++)
                {
                    if (TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.TXT_FILE].Nodes[j].Checked)
                    {
                        String target = Hash_FileName[TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.TXT_FILE].Nodes[j].Name];
                        PrintValue += "~MDELT," + target + "\r\n";
                    }
                }

                // When nothing is checked, nothing is sent and the list stays as it is.
                if (PrintValue == "")
                    return;

                // Commands go out only after the status check passes. The 100 ms pause comes
                // before the directory is read again, so the new listing reflects the deletes.
                if (sendStatusCheckBeforeCmd(3))
                {
                    sendCmdWithoutResult(PrintValue);
                    Thread.Sleep(100);
                    GetDirFromPrinter();
                }
            }
        }

        /// <summary>
        /// In USB mode, after a Yes, every file in every category is deleted, whether checked or
        /// not, and the folder is scanned again. Answering No changes nothing.
        /// </summary>
        private void Btn_Download_DeleteAll_Click(object sender, EventArgs e)
        {
            if (bUSBDriveMode)
            {
                if (CommonUtils.ShowPopupMessage(ShowMessage.DeleteAllFilesInMemoryMessage, "", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                {
                    for (int i = 0; i < (int)DownloadObject.FileType.type_Num; ++i)
                    {
                        for (int j = 0; j < TreeView_Download_FileList.Nodes[i].Nodes.Count; j++)
                        {
                            string FilePath = (string)TreeView_Download_FileList.Nodes[i].Nodes[j].Tag;
                            if (System.IO.File.Exists(FilePath)) System.IO.File.Delete(FilePath);
                        }
                    }
                    Btn_Download_Refresh_Click(null, null);
                }
                return;
            }
            else
            {
                // Printer mode checks all top-level nodes before asking, so the list shows what is
                // about to go, and clears them again on No.
                foreach (TreeNode tempNode in TreeView_Download_FileList.Nodes)
                    tempNode.Checked = true;
                if (CommonUtils.ShowPopupMessage(ShowMessage.DeleteAllFilesInMemoryMessage, "", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.No)
                {
                    foreach (TreeNode tempNode in TreeView_Download_FileList.Nodes)
                        tempNode.Checked = false;
                    return;
                }
                // One wildcard delete command is sent, then the directory is read again to rebuild
                // the tree and the printer snapshot.
                sendCmdWithoutResult("~MDEL*");
                GetDirFromPrinter();
            }
        }

        /// <summary>
        /// USB mode scans the folder and saves the result as tempUSBTreeView. Printer mode reads
        /// the directory, and GetDirFromPrinter saves its own snapshot.
        /// </summary>
        private void Btn_Download_Refresh_Click(object sender, EventArgs e)
        {
            if (bUSBDriveMode)
            {
                ShowFile(Tb_Download_USBDrivePath.Text);
                TreeView_ExpandAll(TreeView_Download_FileList);
                CopyTreeView(TreeView_Download_FileList, tempUSBTreeView);
                return;
            }
            GetDirFromPrinter();
        }

        /// <summary>
        /// Clears the USB tables and all child nodes first. A missing folder therefore leaves an
        /// empty list rather than the previous one. Category nodes stay in place and are reused.
        /// </summary>
        private void ShowFile(String rootDir)
        {
            Hash_USBFileType.Clear();
            Hash_USBFileName.Clear();
            Hash_USBFileSize.Clear();

            foreach (TreeNode tempNode in TreeView_Download_FileList.Nodes)
            {
                NodeCheck(tempNode, false);
                NodeClear(tempNode);
            }

            if (!Directory.Exists(rootDir)) return;
            // Drops one trailing backslash so the suffix never doubles it: "E:\" becomes
            // "E:\LABELDIR\", and so does "E:".
            if (rootDir[rootDir.Length - 1] == '\\') rootDir = rootDir.Substring(0, rootDir.Length - 1);
            rootDir += "\\LABELDIR\\";

            // Free space comes from the drive (or mount point) holding the folder, the longest one
            // its full path starts with, and is shown in whole MB, rounded down.
            System.IO.DriveInfo driveInfo = System.IO.DriveInfo.GetDrives().Where(d => Path.GetFullPath(rootDir).StartsWith(d.Name, StringComparison.OrdinalIgnoreCase)).OrderBy(d => d.Name.Length).Last();
            // Integer division rounds down: 5,370,000,000 free bytes give 5121 MB.
            long freeMB = driveInfo.AvailableFreeSpace / 1024 / 1024;

            // The node at index type_Num is the summary row; its name and size columns show the
            // drive label and free space.
            Hash_USBFileName[TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.type_Num].Name] = "USB Disk";
            Hash_USBFileSize[TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.type_Num].Name] = freeMB.ToString() + " MB";
            // One counter runs across all eight folders, so node Names stay unique within a scan,
            // and each scan numbers again from "Itm_0".
            int index = 0;
            // Folders are read in this fixed order, so categories that several folders feed, such
            // as fonts, list soft fonts first, then Asian fonts, TrueType fonts and tables.
            string[] type = { "LBL", "IMG", "FNT", "ASIAFONT", "TTF", "TTABLE", "DBF", "TEXT" };
            for (int i = 0; i < 8; i++)
            {
                string tempfolder = rootDir + type[i];
                if (Directory.Exists(tempfolder))
                {
                    string[] files = System.IO.Directory.GetFiles(tempfolder);
                    // Sorting the full paths orders the nodes by file name within each folder.
                    Array.Sort(files);
                    for (int j = 0; j < files.Length; j++)
                    {
                        System.IO.FileInfo info = new System.IO.FileInfo(files[j]);
                        // Only the last extension is removed: "LOGO.V1.BMP" shows as "LOGO.V1",
                        // and a name with no dot is kept whole.
                        string[] temp = info.Name.Split(new Char[] { '.' });
                        string fileName = temp[0];
                        for (int k = 1; k < temp.Length - 1; k++) fileName += "." + temp[k];
                        // Any file whose name contains "AutoFileCopy.TXT" is left out of the list
                        // and the tables' names, though it still uses no index because the counter
                        // advances only afterwards.
                        if (info.Name.Contains("AutoFileCopy.TXT")) continue;
                        TreeNode newNode = new TreeNode("");
                        newNode.Name = "Itm_" + (index++).ToString();
                        newNode.Tag = info.FullName;
                        Hash_USBFileName[newNode.Name] = fileName;
                        // Sizes are whole KB, rounded down but never below 1: a 500-byte file
                        // shows "1 KB" and a 2,600-byte file "2 KB". An empty file also shows "1
                        // KB".
                        long size = info.Length / 1024 == 0 ? 1 : info.Length / 1024;
                        Hash_USBFileSize[newNode.Name] = size.ToString() + " KB";
                        switch (type[i])
                        {
                            case "LBL":
                                newNode.ImageIndex = (int)DownloadObject.FolderOrImage.File;
                                newNode.SelectedImageIndex = (int)DownloadObject.FolderOrImage.File;
                                NodeAdd(TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.LBL_FILE].Nodes, newNode);
                                break;
                            case "IMG":
                                newNode.ImageIndex = (int)DownloadObject.FolderOrImage.Image;
                                newNode.SelectedImageIndex = (int)DownloadObject.FolderOrImage.Image;
                                NodeAdd(TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.IMG_FILE].Nodes, newNode);
                                break;
                            case "TTABLE":
                            case "TTF_TABLE":
                                newNode.ImageIndex = (int)DownloadObject.FolderOrImage.Font;
                                newNode.SelectedImageIndex = (int)DownloadObject.FolderOrImage.Font;
                                // Font names get the same prefixes as in the printer listing: "T"
                                // for TrueType fonts and tables, "V" for soft fonts, none for
                                // Asian fonts. Node Text supplies the type column.
                                Hash_USBFileName[newNode.Name] = "T" + fileName;
                                newNode.Text = "TTF Table"; 
                                NodeAdd(TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.FONT_FILE].Nodes, newNode);
                                break;
                            case "TTF":
                                newNode.ImageIndex = (int)DownloadObject.FolderOrImage.Font;
                                newNode.SelectedImageIndex = (int)DownloadObject.FolderOrImage.Font;
                                Hash_USBFileName[newNode.Name] = "T" + fileName;
                                newNode.Text = "True Type Font";
                                NodeAdd(TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.FONT_FILE].Nodes, newNode);
                                break;
                            case "ASIAFONT":
                                Hash_USBFileName[newNode.Name] = fileName;
                                newNode.Text = "Asian Font";
                                newNode.ImageIndex = (int)DownloadObject.FolderOrImage.Font;
                                newNode.SelectedImageIndex = (int)DownloadObject.FolderOrImage.Font;
                                NodeAdd(TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.FONT_FILE].Nodes, newNode);
                                break;
                            case "FNT":
                                newNode.ImageIndex = (int)DownloadObject.FolderOrImage.Font;
                                newNode.SelectedImageIndex = (int)DownloadObject.FolderOrImage.Font;
                                Hash_USBFileName[newNode.Name] = "V" + fileName;
                                newNode.Text = "Soft Font";
                                NodeAdd(TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.FONT_FILE].Nodes, newNode);
                                break;
                            case "DBF":
                                newNode.ImageIndex = 3;
                                newNode.SelectedImageIndex = 3;
                                NodeAdd(TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.DBF_FILE].Nodes, newNode);
                                break;
                            case "TEXT":
                            case "TXT":
                                newNode.ImageIndex = 4;
                                newNode.SelectedImageIndex = 4;
                                NodeAdd(TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.TXT_FILE].Nodes, newNode);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// success is cleared first, so a failed status check leaves the tree and tables as they
        /// were and disables both delete buttons below.
        /// </summary>
        private void GetDirFromPrinter()
        {
            success = false;
            if (sendStatusCheckBeforeCmd(3))
            {
                int index = 0;
                Hash_FileType.Clear();
                Hash_FileName.Clear();
                Hash_FileSize.Clear();

                foreach (TreeNode tempNode in TreeView_Download_FileList.Nodes)
                {
                    NodeCheck(tempNode, false);
                    NodeClear(tempNode);
                }

                String[] lineSeparator = new string[] { "\r\n" };
                String[] tokenSeparator = new string[] { " " };
                // The reply is split on CRLF with empty entries dropped, so every remaining line
                // has at least one character for the check below.
                String[] lines = sendCmdAndGetResult("~MDIR", 3, true).Split(lineSeparator, StringSplitOptions.RemoveEmptyEntries);
                // An empty reply returns here, after the tree has been cleared, without taking a
                // snapshot or changing the delete buttons.
                if (lines.Length == 0)
                    return;
                bool isFlash = false;
                for (int i = 0; i < lines.Length; i++)
                {
                    // Lines that begin with a NUL character are ignored.
                    if (lines[i][0] != 0x0)
                    {
                        string[] temp = lines[i].Split(tokenSeparator, StringSplitOptions.RemoveEmptyEntries);

                        // A line needs at least three tokens, and its last three are read as type,
                        // size number and size unit. "SHIP LBL 12 KB" splits into "SHIP", "LBL",
                        // "12" and "KB".
                        if (temp.Length > 2)
                        {
                            int lastIndex = temp.Length;
                            String FileName = "";
                            // Joins every token before the type with single spaces. For "SHIP LBL
                            // 12 KB", lastIndex is 4, so only token 0 is used and the name is
                            // "SHIP". With exactly three tokens no token is used and the name is
                            // empty.
                            for (int tempIndex = lastIndex - 4; tempIndex >= 0; tempIndex--)
                            {
                                if (FileName != "")
                                    FileName = temp[tempIndex] + " " + FileName;
                                else
                                    FileName = temp[tempIndex];
                            }

                            // Takes the name again from the raw line, up to the last place the
                            // type word occurs, so the original spacing is kept. For "MY  LOGO IMG
                            // 3 KB" the name is "MY  LOGO". For "IMG IMG 3 KB" the loop moves past
                            // the first "IMG" and the name is "IMG".
                            if (temp.Length > 3)
                            {
                                string tempLast = temp[temp.Length - 3];
                                int tempIndex = lines[i].IndexOf(tempLast);
                                while (lines[i].IndexOf(tempLast, tempIndex + 1) > -1)
                                    tempIndex = lines[i].IndexOf(tempLast, tempIndex + 1);
                                FileName = lines[i].Substring(0, tempIndex).Trim();
                            }


                            // A soft font whose name starts with a letter from B to Z and then '0'
                            // or '1', and has at least three characters, is cut to those two
                            // characters plus " (EPL)": "C1X" becomes "C1 (EPL)".
                            if (FileName.Length > 2 && lastIndex > 2
                                && temp[lastIndex - 3] == "FNT"
                                && FileName[0] >= 'B' && FileName[0] <= 'Z'
                                && FileName[1] >= '0' && FileName[1] <= '1')
                            {
                                FileName = String.Format("{0} (EPL)", FileName.Substring(0, 2));
                            }

                            // A single space keeps the Substring(0, 1) calls in the font cases
                            // below from failing on an empty name.
                            if (FileName == "")
                                FileName = " ";
                            TreeNode newNode = new TreeNode("");
                            newNode.Name = "Itm_" + (index++).ToString();
                            Hash_FileName[newNode.Name] = FileName;
                            // The size column is the last two tokens joined again, for example "12
                            // KB".
                            Hash_FileSize[newNode.Name] = temp[lastIndex - 2] + " " + temp[lastIndex - 1];

                            // The type token picks the category node and icon. Any other token
                            // falls to default, which handles Asian fonts and free-space lines.
                            switch (temp[lastIndex - 3])
                            {
                                case "LBL":
                                    newNode.ImageIndex = (int)DownloadObject.FolderOrImage.File;
                                    newNode.SelectedImageIndex = (int)DownloadObject.FolderOrImage.File;
                                    NodeAdd(TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.LBL_FILE].Nodes, newNode);
                                    break;
                                case "IMG":
                                    newNode.ImageIndex = (int)DownloadObject.FolderOrImage.Image;
                                    newNode.SelectedImageIndex = (int)DownloadObject.FolderOrImage.Image;
                                    NodeAdd(TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.IMG_FILE].Nodes, newNode);
                                    break;
                                case "TTF_TABLE":
                                    newNode.ImageIndex = (int)DownloadObject.FolderOrImage.Font;
                                    newNode.SelectedImageIndex = (int)DownloadObject.FolderOrImage.Font;
                                    Hash_FileName[newNode.Name] = "T" + FileName;
                                    // Tags take the form "<type letter>,<first character of the
                                    // name>": B for tables, C for TrueType fonts, E for soft
                                    // fonts, A for Asian fonts. Btn_Download_Delete_Click appends
                                    // the Tag to "~MDEL". The prefixed name goes only into
                                    // Hash_FileName.
                                    newNode.Tag = "B," + FileName.Substring(0, 1);
                                    newNode.Text = "TTF Table";
                                    NodeAdd(TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.FONT_FILE].Nodes, newNode);
                                    break;
                                case "TTF":
                                    newNode.ImageIndex = (int)DownloadObject.FolderOrImage.Font;
                                    newNode.SelectedImageIndex = (int)DownloadObject.FolderOrImage.Font;
                                    Hash_FileName[newNode.Name] = "T" + FileName;
                                    newNode.Tag = "C," + FileName.Substring(0, 1);
                                    newNode.Text = "True Type Font";
                                    NodeAdd(TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.FONT_FILE].Nodes, newNode);
                                    break;
                                case "FNT":
                                    newNode.ImageIndex = (int)DownloadObject.FolderOrImage.Font;
                                    newNode.SelectedImageIndex = (int)DownloadObject.FolderOrImage.Font;
                                    Hash_FileName[newNode.Name] = "V" + FileName;
                                    newNode.Tag = "E," + FileName.Substring(0, 1);
                                    newNode.Text = "Soft Font";
                                    NodeAdd(TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.FONT_FILE].Nodes, newNode);
                                    break;
                                case "DBF":
                                    newNode.ImageIndex = 3;
                                    newNode.SelectedImageIndex = 3;
                                    NodeAdd(TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.DBF_FILE].Nodes, newNode);
                                    break;
                                case "TXT":
                                    newNode.ImageIndex = 4;
                                    newNode.SelectedImageIndex = 4;
                                    NodeAdd(TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.TXT_FILE].Nodes, newNode);
                                    break;
                                default:
                                    // Lines that match no file type come here. If the third token
                                    // contains "FLASH", isFlash is set for the lines that follow.
                                    // temp[2] always exists, because the line has more than two
                                    // tokens.
                                    if (temp[2].ToUpper().Contains("FLASH")) isFlash = true;

                                    // A line of six or more tokens whose fourth-from-last token is
                                    // "16x16" or "24x24" is taken as an Asian font. Its name is
                                    // "AZ" plus the first four tokens joined by spaces, and its
                                    // Tag is "A," plus the first character of the first token.
                                    if (lastIndex > 5 && (temp[lastIndex - 4] == "16x16" || temp[lastIndex - 4] == "24x24"))
                                    {
                                        FileName = "AZ" + temp[0] + " " + temp[1] + " " + temp[2] + " " + temp[3];
                                        Hash_FileName[newNode.Name] = FileName;
                                        newNode.Tag = "A," + temp[0].Substring(0, 1);
                                        newNode.Text = "Asian Font";
                                        newNode.ImageIndex = (int)DownloadObject.FolderOrImage.Font;
                                        newNode.SelectedImageIndex = (int)DownloadObject.FolderOrImage.Font;
                                        NodeAdd(TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.FONT_FILE].Nodes, newNode);
                                    }
                                    else
                                    {
                                        // A line such as "2048 KB free" sets the summary row's
                                        // size to "2048 KB". If several such lines appear, the
                                        // last one is shown.
                                        if (temp[1] == "KB" && temp[2] == "free")
                                        {
                                            newNode.Text = isFlash ? "Flash" : "Extended";
                                            FileName = temp[0] + " " + temp[1];
                                            Hash_FileSize[TreeView_Download_FileList.Nodes[(int)DownloadObject.FileType.type_Num].Name] = FileName;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }

                // After parsing, the tree is expanded, repainted and saved as tempPrinterTreeView,
                // which the Printer radio button copies back later.
                TreeView_ExpandAll(TreeView_Download_FileList);
                TreeView_Refresh(TreeView_Download_FileList);

                CopyTreeView(TreeView_Download_FileList, tempPrinterTreeView);

                success = true;
            }

            // Both delete buttons are enabled only after a complete listing.
            if (success)
            {
                Btn_Download_Delete.Enabled = true;
                Btn_Download_DeleteAll.Enabled = true;
            }
            else
            {
                Btn_Download_Delete.Enabled = false;
                Btn_Download_DeleteAll.Enabled = false;
            }
        }
        #endregion
        #region Update
        /// <summary>
        /// Only a button whose Name contains "Firmware" stores the chosen path; a dialog that is
        /// cancelled changes nothing.
        /// </summary>
        private void Btn_Update_Select_Click(object sender, EventArgs e)
        {
            string mName = ((Button)sender).Name;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.Filter = "*.Bin|*.Bin|*.*|*.*";
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;
            if (mName.Contains("Firmware"))
                Tb_Update_FirmwarePath.Text = openFileDialog.FileName;
        }

        /// <summary>
        /// The temp folder is created up front because the wrapping path below writes its output
        /// file there.
        /// </summary>
        private void Btn_Update_Send_Click(object sender, EventArgs e)
        {
            string mName = ((Button)sender).Name;

            if (!Directory.Exists(CommonUtils.TempFolderpath))
                Directory.CreateDirectory(CommonUtils.TempFolderpath);

            if (mName.Contains("Firmware"))
            {
                // With no path entered, nothing is sent and no message is shown.
                if (String.IsNullOrEmpty(Tb_Update_FirmwarePath.Text)) return;

                String fileName = Path.GetFileName(Tb_Update_FirmwarePath.Text);
                Boolean IsComplete = false;
                // A file name containing "V5." is sent byte for byte; every other file is wrapped
                // first.
                if (fileName.Contains("V5."))
                {
                    IsComplete = sendBytesWithoutResult(File.ReadAllBytes(Tb_Update_FirmwarePath.Text));
                }
                else
                {
                    // The wrapped file holds, in order: 20 bytes of 0x0D, the ASCII header, 2
                    // bytes of 0x0D, the firmware bytes, the CRC high byte then low byte, and 128
                    // bytes counting from 0 to 127.
                    string header = null;
                    ushort crc = 0xFFFF;
                    long bytesWritten = 0;
                    long firmWareSize = 0;
                    BinaryReader br = new BinaryReader(File.Open(Tb_Update_FirmwarePath.Text, FileMode.Open));
                    // The output keeps the source file's name inside the temp folder; File.Create
                    // replaces any earlier file of that name.
                    BinaryWriter bw = new BinaryWriter(File.Create(CommonUtils.TempFolderpath + fileName));

                    for (int i = 0; i < 20; ++i)
                        bw.BaseStream.WriteByte(0x0D);

                    //Header
                    firmWareSize = br.BaseStream.Length;
                    // The header gives the payload length in bytes. For a 1000-byte image it reads
                    // "~O", "GALLAREX_FW_MARK_STRING," and "D0,1000", each ended by CRLF. The
                    // header is ASCII, so its UTF-8 bytes match its characters one for one.
                    header = String.Format("~O\r\nGALLAREX_FW_MARK_STRING,\r\nD{0},{1}\r\n", 0, firmWareSize);
                    byte[] headerData = Encoding.UTF8.GetBytes(header);
                    bw.BaseStream.Write(headerData, 0, headerData.Length);

                    for (int i = 0; i < 2; ++i)
                        bw.BaseStream.WriteByte(0x0D);


                    // Reads 4096-byte chunks until the file length is reached, or until a read
                    // returns nothing. A 10,000-byte file is read as 4096, 4096 and 1808 bytes.
                    // The CRC starts at 0xFFFF and is updated byte by byte before each chunk is
                    // written.
                    while (bytesWritten < firmWareSize)
                    {
                        byte[] readData = br.ReadBytes(4096);
                        if (readData.Length == 0) break;
                        for (int i = 0; i < readData.Length; ++i)
                        {
                            crc = CalculateCRC(crc, readData[i]);
                        }
                        bytesWritten += readData.Length;
                        bw.BaseStream.Write(readData, 0, readData.Length);
                    }

                    //Checksum
                    byte firstCRC = (byte)((crc & 0xFF00) >> 8);
                    // A final CRC of 0x1A2B is written as 0x1A, then 0x2B.
                    byte endCRC = (byte)(crc & 0xFF);
                    bw.BaseStream.WriteByte(firstCRC);
                    bw.BaseStream.WriteByte(endCRC);

                    // Because i stays below 128, the mask changes nothing and the bytes run from
                    // 0x00 to 0x7F.
                    for (int i = 0; i < 128; ++i)
                        bw.BaseStream.WriteByte((byte)(i & 0xFF));

                    // Close the files before sending
                    br.BaseStream.Close();
                    bw.BaseStream.Close();

                    // Reads back the file just written, at the same path, since fileName was taken
                    // from the same text box, and sends it in one call.
                    IsComplete = sendBytesWithoutResult(File.ReadAllBytes(CommonUtils.TempFolderpath + Path.GetFileName(Tb_Update_FirmwarePath.Text)));
                }

                // On success bPrinterConnected is cleared, so choosing the Printer radio button
                // afterwards leaves both delete buttons disabled.
                if (IsComplete)
                {
                    CommonUtils.ShowPopupMessage(ShowMessage.UpdateFWCompleteMessage, "", MessageBoxButtons.OK, MessageBoxIcon.None);
                    bPrinterConnected = false;
                }
                else
                    CommonUtils.ShowPopupMessage(ShowMessage.DownloadFailedMessage, "", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

        /// <summary>
        /// Updates a running 16-bit CRC with one byte using two lookup tables. The old high byte
        /// XOR the data byte gives an index from 0 to 255. The new high byte is the old low byte
        /// XOR auchCRCHi at that index, and the new low byte is auchCRCLo at that index.
        /// Btn_Update_Send_Click seeds it with 0xFFFF and calls it once per firmware byte, in file
        /// order.
        /// </summary>
        private ushort CalculateCRC(ushort orgCRC, byte data)
        {

            byte ucCRCHi = 0xff;
            byte ucCRCLo = 0xff;

            byte uIndex;
            byte ucTemp;
            ucCRCHi = (byte)((orgCRC >> 8) & 0xff);
            ucCRCLo = (byte)(orgCRC & 0xff);
            uIndex = (byte)(ucCRCHi ^ data);

            ucTemp = (byte)(ucCRCLo ^ CommonUtils.auchCRCHi[uIndex]);
            ucCRCLo = CommonUtils.auchCRCLo[uIndex];
            ucCRCHi = ucTemp;
            return (ushort)(((ucCRCHi << 8) & 0xFF00) | ucCRCLo);
        }
        #endregion
        #endregion

        /// <summary>
        /// Disposes the components container only on an explicit Dispose; the base Form then
        /// releases its own resources in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

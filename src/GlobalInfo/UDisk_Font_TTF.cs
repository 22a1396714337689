/*
 * Turns a font source file into a UDisk download file. The constructor reads the whole source and
 * finds the marker that opens the header. It then picks the TTF or TTF_TABLE type and parses the
 * header line, up to the first carriage return, into a name and a data length. Next it creates the
 * UDisk, fills its header fields, writes exactly that many data bytes and calls SetEndData, which
 * sets the size fields and closes the UDisk. Any exception is shown in a message box and the
 * constructor just returns, as it also does on a header line it cannot parse.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;

namespace GlobalInfo
{
    /// <summary>
    /// The constructor does the whole conversion, so creating the object writes and closes the
    /// download file.
    /// </summary>
    public class UDisk_Font_TTF
    {
        /// <summary>
        /// Receives the header fields and the font data; it is created in the constructor and
        /// closed by SetEndData.
        /// </summary>
        private UDisk m_UDisk;
        /// <summary>
        /// Sized to the length given in the header line, not to the number of bytes actually
        /// present in the source.
        /// </summary>
        private byte[] m_ByteData;
        /// <summary>
        /// Count of bytes copied into m_ByteData so far; starts at 0.
        /// </summary>
        private int m_nDataLen;

        //TTF字库
        public UDisk_Font_TTF(string SourceFile, string DownloadFile, ref string SaveFileName, ref __FILETYPE FileType)
        {
            // FileType is set only when the header marker is found, and SaveFileName only when the
            // header line does not make the constructor return early.
            try
            {
                // Reads raw bytes through BaseStream, so the StreamReader never decodes the file
                // as text.
                StreamReader reader = new StreamReader(SourceFile);
                byte[] data = new byte[reader.BaseStream.Length];
                reader.BaseStream.Read(data, 0, data.Length);  // 将打开的文件数据读入字符串Data中待处理
                reader.Close();

                //是3.3的表字库吗
                int headindex = -1;
                // Looks for the bytes 0x7E 0x48; the byte six positions later picks the format,
                // and headindex ends at the first byte of the name field.
                for (int i = 0; i < data.Length - 1; i++)
                {
                    //判断文件头：
                    if (data[i] == 0x7E && data[i + 1] == 0x48)
                    {
                        // Example: a marker at 0 with a comma at 6 gives headindex 7 and TTF; any
                        // other byte there skips 13 bytes and gives TTF_TABLE.
                        if (data[i + 6] == 0x2C)    //"～HTIME26,";
                        {
                            headindex = i + 7;
                            FileType = __FILETYPE.TTF;
                        }
                        else //~HTIME26_TABLE
                        {
                            headindex = i + 13;
                            FileType = __FILETYPE.TTF_TABLE;
                        }
                        // Only the first marker counts; later matches inside the font data are
                        // never examined.
                        break;
                    }
                }

                //读取下载文件名
                string FileName = "";
                uint DataLen = 0;
                // The header line runs from headindex to the first 0x0D, and its bytes, including
                // that carriage return, are split on commas.
                for (int i = headindex; i < data.Length; i++)
                {
                    if (data[i] == 0x0D)
                    {
                        byte[] b = new byte[i - headindex + 1];
                        Array.Copy(data, headindex, b, 0, b.Length);
                        string[] szFields = System.Text.Encoding.Default.GetString(b).Split(',');
                        // Example: "ABC,1024\r" splits into "ABC" and "1024\r"; UInt32.Parse
                        // accepts the trailing carriage return as white space, so DataLen is 1024.
                        if (szFields.Length != 2)
                        {
                            // With any other field count the line is read backwards: CR and LF are
                            // skipped and digits are collected. The first comma after at least one
                            // digit ends the length, and any other byte before it makes the
                            // constructor return without writing anything.
                            bool bFound = false;
                            string szDigits = "";
                            for (int j = b.Length - 1; j > -1; j--)
                            {
                                if (szDigits.Length > 0 && b[j] == ',')
                                {
                                    szFields = new string[2];
                                    // Example: "A,B,512\r" gives three fields, so the backward
                                    // scan yields the length 512 and the name ATTF_Font.
                                    szFields[0] = ((char)b[0]).ToString() + "TTF_Font";
                                    szFields[1] = szDigits;
                                    bFound = true;
                                    break;
                                }
                                if (b[j] == 0x0D || b[j] == 0x0A)
                                    continue;
                                if(b[j]<0x30||b[j]>0x39)
                                {
                                    return;
                                }
                                szDigits = ((char)b[j]).ToString()+szDigits;
                            }
                            // A line with no comma before its digits also ends the constructor
                            // silently.
                            if (!bFound)
                                return;
                        }
                        FileName =  szFields[0];
                        DataLen = UInt32.Parse(szFields[1]);
                        // Font data starts right after the carriage return.
                        headindex = i + 1;
                        break;
                    }
                }
                if(FileType == __FILETYPE.TTF)
                {
                    SaveFileName = FileName + ".TTF";
                }
                else
                {
                    SaveFileName = FileName + ".TTF_TABLE";
                }
                // Header fields are set before any data is written; SetSpecialID uses FileName[0],
                // so an empty name throws and the catch below reports it.
                m_UDisk = new UDisk(DownloadFile);
                m_UDisk.SetFileType(FileType);
                m_UDisk.SetFileName(FileName);
                //TTF字体文件总长度
                m_UDisk.SetDataInfo_TotalSize(DataLen);
                m_UDisk.SetSpecialID(FileName[0]);
                m_UDisk.SetMark("LABEL");
                //文件头部分填充完成，读取数据开始写入文件
                m_ByteData = new byte[DataLen];
                // Copies at most DataLen bytes after the header line (none for a length of
                // zero); if the source is shorter, the rest of m_ByteData stays zero and is still
                // written at full length.
                for(int i = headindex;i < data.Length && DataLen > 0; i++)
                {
                    m_ByteData[m_nDataLen++] = data[i];
                    if (m_nDataLen >= DataLen)
                        break;
                }
                // Writes the whole buffer in one call; SetEndData has to come last because it
                // closes the UDisk.
                m_UDisk.Write(m_ByteData);
                SetEndData();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
                return;
            }
        }
        /// <summary>
        /// Sets the size fields from m_ByteData, fills the other data-info fields with fixed values
        /// and closes the UDisk. Example: 1024 data bytes give a file size of 1536 and a real size
        /// of 1024. Errors are shown in a message box and not rethrown.
        /// </summary>
        public void SetEndData()
        {
            try
            {
                m_UDisk.SetFileSize((uint)(512 + m_ByteData.Length));
                m_UDisk.SetRealSize((uint)m_ByteData.Length);
                // The total size stays the header's data length.
                m_UDisk.SetDataInfo_TotalSize((uint)m_ByteData.Length);
                m_UDisk.SetDataInfo_TotalRowBytes(0);
                m_UDisk.SetDataInfo_HeightDot(0);
                m_UDisk.SetDataInfo_WidthDot(0);
                m_UDisk.SetDataInfo_CellBaseline(0);
                m_UDisk.SetDataInfo_WidthSpace(0);
                m_UDisk.SetDataInfo_CharNumber(0);
                m_UDisk.SetDataInfo_Reserve(0);
                m_UDisk.SetDataInfo_Orientation(0);        //横向打印
                m_UDisk.SetDataInfo_DataType(0x80);
                m_UDisk.SetDataInfo_FileKind(0x80);       //TTF字库
                m_UDisk.SetDataInfo_ProgramLanguage(__FILEDATA.EZPL);    //默认值GOPRG
                m_UDisk.SetEffectFlag(21930);
                m_UDisk.Close();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
                return;
            }
        }
    }
}

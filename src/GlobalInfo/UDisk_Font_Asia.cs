/*
 * Builds an Asian font download through UDisk from a source file. The constructor finds a tilde
 * marker whose next byte picks the encoding, then parses the comma-separated parameter line after
 * it. It names the object, reports that name through SaveFileName, and copies TotalSize font bytes
 * behind an eight-byte header, masking every block of up to 1000 bytes with that block's XOR
 * checksum. SetEndData, called last by the constructor, writes the sizes and data-info fields and
 * closes the UDisk. With no marker or a parameter line of the wrong field count, it returns
 * without creating the output; exceptions are shown in a message box.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace GlobalInfo
{
    public class UDisk_Font_Asia
    {
        UDisk m_UDisk;
        __ARIA m_nLanguage;
        __ASIAFONTPARAM m_AsiaFontPara;
        Byte[] m_ByteData;
        const int CHECKSUMCNT = 1000;
        Byte m_cCheckSum;
        /// <summary>
        /// Write position in m_ByteData; it starts at 0 and only the constructor advances it.
        /// </summary>
        int m_nDataLen;

        public UDisk_Font_Asia(string SourceFile, string DownloadFile, ref string SaveFileName)
        {
            try
            {
                m_AsiaFontPara.fontType = new char();
                StreamReader sr = new StreamReader(SourceFile);
                Byte[] source = new byte[sr.BaseStream.Length];
                sr.BaseStream.Read(source, 0, source.Length);
                sr.Close();

                int index = -1;
                m_nLanguage = __ARIA.None;
                // Stops one short of the end so source[i+1] stays in range; the first tilde
                // followed by a recognised byte wins, and the parameters are read from three bytes
                // after that tilde.
                for (int i = 0; i < source.Length - 1; i++)
                {
                    if (source[i] == 0x7E)
                    {
                        if (source[i + 1] == 0x43)
                        {
                            m_nLanguage = __ARIA.BIG5_FONT;
                        }
                        else if (source[i + 1] == 0x63)
                        {
                            m_nLanguage = __ARIA.GB_FONT;
                        }
                        else if (source[i + 1] == 0x46)
                        {
                            m_nLanguage = __ARIA.KOREAN_FONT;
                        }
                        else if (source[i + 1] == 0x66)
                        {
                            m_nLanguage = __ARIA.JIS_FONT;
                        }
                    }
                    if (m_nLanguage != __ARIA.None)
                    {
                        index = i + 3;
                        break;
                    }
                }
                if (m_nLanguage == __ARIA.None)
                {
                    return;
                }

                for (int i = index; i < source.Length; i++)
                {
                    // The parameter line runs to the first carriage return and must split into
                    // exactly six fields: id, name, width, height, single-byte offset and total
                    // size.
                    if (source[i] == 13)
                    {
                        Byte[] temp = new Byte[i - index + 1];
                        Array.Copy(source, index, temp, 0, temp.Length);
                        string s = System.Text.Encoding.Default.GetString(temp);
                        string[] splits = s.Split(',');

                        if (splits.Length != 6)
                        {
                            return;
                        }
                        m_AsiaFontPara.id = Byte.Parse(splits[0].Substring(0, 1));
                        // The first character of the id, plus 0x40, gives the name's second
                        // letter, so id 1 yields a name starting "AA".
                        m_AsiaFontPara.Name = "A" + Convert.ToChar(m_AsiaFontPara.id + 0x40).ToString() + splits[1];
                        m_AsiaFontPara.fontWidth = uint.Parse(splits[2]);
                        m_AsiaFontPara.fontHeight = uint.Parse(splits[3]);
                        m_AsiaFontPara.SingleByteOffset = uint.Parse(splits[4]);
                        m_AsiaFontPara.TotalSize = uint.Parse(splits[5]);
                        index = i + 1;
                        break;
                    }
                }

                // SaveFileName is set only once the parameters parse, so the caller's value is
                // left unchanged on an early return.
                SaveFileName = m_AsiaFontPara.Name + ".AFNT";
                m_UDisk = new UDisk(DownloadFile);
                m_UDisk.SetFileType(__FILETYPE.ASIA_FONT);
                m_UDisk.SetFileName(m_AsiaFontPara.Name);
                m_UDisk.SetDataInfo_TotalSize(m_AsiaFontPara.TotalSize);
                m_UDisk.SetSpecialID(m_AsiaFontPara.id);
                m_UDisk.SetMark("LABEL");

                // The buffer holds eight header bytes: a zero, the language code, the width, the
                // height, and the single-byte offset in little-endian order.
                m_ByteData = new byte[m_AsiaFontPara.TotalSize + 8];
                m_ByteData[m_nDataLen++] = 0;
                m_ByteData[m_nDataLen++] = (Byte)m_nLanguage;
                m_ByteData[m_nDataLen++] = (Byte)m_AsiaFontPara.fontWidth;
                m_ByteData[m_nDataLen++] = (Byte)m_AsiaFontPara.fontHeight;
                m_ByteData[m_nDataLen++] = (Byte)((m_AsiaFontPara.SingleByteOffset) & 255);
                m_ByteData[m_nDataLen++] = (Byte)((m_AsiaFontPara.SingleByteOffset >> 8) & 255);
                m_ByteData[m_nDataLen++] = (Byte)((m_AsiaFontPara.SingleByteOffset >> 16) & 255);
                m_ByteData[m_nDataLen++] = (Byte)((m_AsiaFontPara.SingleByteOffset >> 24) & 255);

                uint copied = 0;
                m_cCheckSum = 0;
                for (int i = index; i < source.Length; i++)
                {
                    m_ByteData[m_nDataLen++] = source[i];
                    m_cCheckSum ^= source[i];
                    copied++;
                    // After each 1000 copied bytes, or after the last one, the block just copied
                    // is XORed with its own checksum. Example TotalSize 2500: blocks of 1000, 1000
                    // and 500; at 2000 the remainder is 0, so blockLen falls back to 1000.
                    if ((copied % CHECKSUMCNT == 0) || (copied == m_AsiaFontPara.TotalSize))
                    {
                        int blockLen = (int)copied % CHECKSUMCNT;
                        if (blockLen == 0)
                        {
                            blockLen = CHECKSUMCNT;
                        }
                        for (int j = m_nDataLen - blockLen; j < m_nDataLen; j++)
                        {
                            m_ByteData[j] ^= m_cCheckSum;
                        }
                        m_cCheckSum = 0;
                        // Skips the source byte that follows each block so it is never copied into
                        // the output.
                        i += 1;
                    }
                    // If the source ends before TotalSize bytes are copied, the rest of m_ByteData
                    // stays zero.
                    if (copied >= m_AsiaFontPara.TotalSize)
                    {
                        break;
                    }
                }
                m_UDisk.Write(m_ByteData);
                SetEndData();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Sizes are taken from the whole buffer, header included, and the file size adds a fixed
        /// 512. Because it ends by closing m_UDisk, it has to run after the body is written.
        /// </summary>
        public void SetEndData()
        {
            try
            {
                m_UDisk.SetFileSize((UInt32)(512 + m_ByteData.Length));
                m_UDisk.SetRealSize((UInt32)m_ByteData.Length);

                m_UDisk.SetFileType(__FILETYPE.ASIA_FONT);
                m_UDisk.SetDataInfo_TotalSize(m_AsiaFontPara.TotalSize);
                m_UDisk.SetDataInfo_TotalRowBytes(0);
                m_UDisk.SetDataInfo_HeightDot(0);
                m_UDisk.SetDataInfo_WidthDot(0);
                m_UDisk.SetDataInfo_CellBaseline(0);
                m_UDisk.SetDataInfo_WidthSpace(0);
                m_UDisk.SetDataInfo_CharNumber(0);
                m_UDisk.SetDataInfo_Reserve(0);
                m_UDisk.SetDataInfo_Orientation(0);
                m_UDisk.SetDataInfo_DataType(0x80);
                m_UDisk.SetDataInfo_FileKind(0x80);
                m_UDisk.SetDataInfo_ProgramLanguage(__FILEDATA.EZPL);
                m_UDisk.SetEffectFlag(21930);
                m_UDisk.Close();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}

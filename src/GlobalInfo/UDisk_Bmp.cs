/*
 * Converts a monochrome bitmap file into a graphic object written through UDisk. The constructor
 * sets the object's type, name and mark, then writes a five-byte size header. It re-reads the
 * file's raw pixel bytes, inverts them, and copies each row trimmed to its used bytes and padded
 * to an even length. Finally it records the sizes and data-info fields and closes the UDisk. Any
 * exception is shown in a message box and not rethrown.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace GlobalInfo
{
    public class UDisk_Bmp
    {
        UDisk m_UDisk;
        Byte[] ByteData;
        /// <summary>
        /// Indexed by the count of unused bits in a row's last byte, it gives the mask that keeps
        /// only the bits that hold pixels.
        /// </summary>
        Byte[] FFSL = new Byte[8] { 0xFF, 0xFE, 0xFC, 0xF8, 0xF0, 0xE0, 0xC0, 0x80 };

        public UDisk_Bmp(string SourceFile, string DownloadFile, string ObjectName)
        {
            try
            {
                Bitmap bmp = new Bitmap(SourceFile);
                m_UDisk = new UDisk(DownloadFile);
                m_UDisk.SetFileType(__FILETYPE.GRAPHIC);
                m_UDisk.SetFileName(ObjectName);
                m_UDisk.SetMark("LABEL");

                // Bytes per row at one bit per pixel; padByte makes the written row even, and
                // bmpPad follows the BMP rule that stored rows fill a multiple of four bytes.
                // Example width 10: nrow_byte 2, padByte 0, lastr_shift 6, bmpPad 2, total_byte 4.
                int nrow_byte = (bmp.Width + 7) / 8;
                int padByte = nrow_byte % 2;
                int lastr_shift = (8 - bmp.Width % 8) % 8;
                int lastr_mask = FFSL[lastr_shift];
                int bmpPad = (4 - nrow_byte % 4) % 4;
                int total_byte = nrow_byte + bmpPad;
                m_UDisk.SetBodySize((total_byte + 1) * bmp.Height + 7);
                m_UDisk.WriteBody(0);
                // The width sent is rounded up to the padded row, high byte first, and the height
                // follows in the same order.
                m_UDisk.WriteBody((bmp.Width + padByte * 8) >> 8 & 0xff);
                m_UDisk.WriteBody((bmp.Width + padByte * 8) & 0xff);
                m_UDisk.WriteBody((bmp.Height) >> 8 & 0xff);
                m_UDisk.WriteBody((bmp.Height) & 0xff);

                FileStream f = new FileStream(SourceFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 8046);
                Byte[] data = new Byte[4];
                // Offset 10 of a BMP file header holds the little-endian position where the pixel
                // array starts.
                f.Seek(0xA, SeekOrigin.Begin);
                f.Read(data, 0, data.Length);
                int pixelOffset = BitConverter.ToInt32(data, 0);
                f.Seek(pixelOffset, SeekOrigin.Begin);
                ByteData = new byte[f.Length - pixelOffset];
                f.Read(ByteData, 0, ByteData.Length);
                f.Close();

                int col = 0;
                int row = 0;
                for (int k = 0; k < ByteData.Length; k++)
                {
                    int b = ByteData[k];
                    col++;
                    // col counts bytes within one stored row; bytes past nrow_byte are BMP row
                    // padding and are dropped.
                    if (col < nrow_byte)
                    {
                        m_UDisk.WriteBody(b ^ 255);
                    }
                    else if (col == nrow_byte)
                    {
                        // The last used byte of a row is masked so bits beyond the image width are
                        // written as zero after inversion.
                        m_UDisk.WriteBody((b ^ 255) & lastr_mask);
                    }
                    // At the end of each stored row, an odd output row gets one extra zero byte,
                    // and reading stops once Height rows are done.
                    if (col == total_byte)
                    {
                        if (padByte != 0)
                        {
                            m_UDisk.WriteBody(0);
                        }
                        col = 0;
                        row += 1;
                        if (row >= bmp.Height)
                        {
                            break;
                        }
                    }
                }
                m_UDisk.WriteBody(0);
                m_UDisk.WriteBody(0);
                

                // Both sizes count the padded rows plus the five header bytes; the real size adds
                // the two closing zeros, while the file size adds a fixed 512 instead.
                m_UDisk.SetFileSize((uint)((nrow_byte + padByte) * bmp.Height + 5 + 512));
                m_UDisk.SetRealSize((uint)((nrow_byte + padByte) * bmp.Height + 5 + 2));

                m_UDisk.SetFileType(__FILETYPE.GRAPHIC);
                m_UDisk.SetDataInfo_TotalSize(0);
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
                m_UDisk.SetDataInfo_ProgramLanguage(0x03);
                m_UDisk.SetEffectFlag(21930);
                
                bmp.Dispose();
                m_UDisk.Close();
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }
    }
}

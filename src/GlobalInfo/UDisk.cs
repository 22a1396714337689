using System;
using System.IO;
using System.Text;

namespace GlobalInfo
{
    /// <summary>
    /// Writes one object file for the printer's USB disk: the packed 512-byte stUDiskHeader, then
    /// the body. The body is kept in memory until Close, so the header fields may be set in any
    /// order before it.
    /// </summary>
    public class UDisk
    {
        private stUDiskHeader m_Header = new stUDiskHeader(true);
        private FileStream m_File;
        private MemoryStream m_Body = new MemoryStream();

        /// <summary>
        /// Creates (or empties) the output file; throws when it cannot be created.
        /// </summary>
        public UDisk(string DownloadFile)
        {
            m_File = new FileStream(DownloadFile, FileMode.Create, FileAccess.Write);
        }

        /// <summary>
        /// Makes &lt;root&gt;\LABELDIR and the eight folders the printer reads. False when any of
        /// them cannot be made.
        /// </summary>
        public static bool UDiskFunc_CreateDir(string UDiskPath)
        {
            try
            {
                foreach (string dir in new string[] { "LBL", "IMG", "FNT", "ASIAFONT", "TTF", "TTABLE", "DBF", "TEXT" })
                    Directory.CreateDirectory(Path.Combine(Path.Combine(UDiskPath, "LABELDIR"), dir));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region Header

        public void SetFileType(__FILETYPE type) { m_Header.FileType = type; }
        public void SetFileName(string name) { SetText(m_Header.FileName, name); }
        public void SetMark(string mark) { SetText(m_Header.LabelStr, mark); }
        public void SetSpecialID(ushort id) { m_Header.SpecialID = id; }
        public void SetFileSize(uint size) { m_Header.FileSize = size; }
        public void SetRealSize(uint size) { m_Header.RealSize = size; }
        public void SetEffectFlag(ushort flag) { m_Header.EffectFlag = flag; }

        public void SetDataInfo_TotalSize(uint value) { m_Header.DataInfo.TotalSize = value; }
        public void SetDataInfo_TotalRowBytes(uint value) { m_Header.DataInfo.TotalRowBytes = value; }
        public void SetDataInfo_HeightDot(uint value) { m_Header.DataInfo.HeightDot = value; }
        public void SetDataInfo_WidthDot(uint value) { m_Header.DataInfo.WidthDot = value; }
        public void SetDataInfo_CellBaseline(short value) { m_Header.DataInfo.CellBaseline = value; }
        public void SetDataInfo_WidthSpace(short value) { m_Header.DataInfo.WidthSpace = value; }
        public void SetDataInfo_CharNumber(short value) { m_Header.DataInfo.CharNumber = value; }
        public void SetDataInfo_Reserve(short value) { m_Header.DataInfo.Reserve = value; }
        public void SetDataInfo_Orientation(byte value) { m_Header.DataInfo.Orientation = value; }
        public void SetDataInfo_DataType(byte value) { m_Header.DataInfo.DataType = value; }
        public void SetDataInfo_FileKind(byte value) { m_Header.DataInfo.FileKind = value; }
        public void SetDataInfo_ProgramLanguage(byte value) { m_Header.DataInfo.ProgramLanguage = value; }

        /// <summary>
        /// A text field is zero-filled, then takes the ANSI bytes of the text, cut so one zero
        /// byte always ends it.
        /// </summary>
        private static void SetText(byte[] field, string text)
        {
            Array.Clear(field, 0, field.Length);
            byte[] b = Encoding.Default.GetBytes(text);
            Array.Copy(b, field, Math.Min(b.Length, field.Length - 1));
        }

        #endregion

        #region Body

        /// <summary>
        /// Reserves room for a body written byte by byte; the file gets only the bytes written.
        /// </summary>
        public void SetBodySize(int size) { m_Body.Capacity = size; }
        /// <summary>
        /// Appends the low 8 bits of value.
        /// </summary>
        public void WriteBody(int value) { m_Body.WriteByte((byte)value); }
        public void Write(byte[] data) { m_Body.Write(data, 0, data.Length); }

        #endregion

        /// <summary>
        /// Writes the header field by field in stUDiskHeader order, little-endian with no padding
        /// (512 bytes), then the body, and closes the file.
        /// </summary>
        public void Close()
        {
            using (BinaryWriter w = new BinaryWriter(m_File))
            {
                w.Write(m_Header.FileName);
                w.Write(m_Header.LabelStr);
                w.Write(m_Header.FileSize);
                w.Write(m_Header.RealSize);
                w.Write((ushort)m_Header.FileType);
                w.Write(m_Header.SpecialID);
                w.Write(m_Header.DataInfo.TotalSize);
                w.Write(m_Header.DataInfo.TotalRowBytes);
                w.Write(m_Header.DataInfo.HeightDot);
                w.Write(m_Header.DataInfo.WidthDot);
                w.Write(m_Header.DataInfo.CellBaseline);
                w.Write(m_Header.DataInfo.WidthSpace);
                w.Write(m_Header.DataInfo.CharNumber);
                w.Write(m_Header.DataInfo.Reserve);
                w.Write(m_Header.DataInfo.Orientation);
                w.Write(m_Header.DataInfo.DataType);
                w.Write(m_Header.DataInfo.FileKind);
                w.Write(m_Header.DataInfo.ProgramLanguage);
                foreach (ushort g in m_Header.Gap)
                    w.Write(g);
                w.Write(m_Header.EffectFlag);
                w.Write(m_Body.GetBuffer(), 0, (int)m_Body.Length);
            }
        }
    }
}

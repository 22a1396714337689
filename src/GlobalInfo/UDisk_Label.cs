/*
 * Writes a label form from a byte array into a UDisk download file under a given object name. The
 * constructor cuts the data at the last 0x45 byte, then runs SetHeaderData, SetBodyData and
 * SetEndData in that order on the one UDisk that SetHeaderData creates. A failure to create the
 * UDisk stops the sequence. Failures in the later steps are shown in message boxes and the
 * following steps still run.
 */
using System;
using System.Windows.Forms;

namespace GlobalInfo
{
    public class UDisk_Label
    {
        private UDisk m_UDisk;
        private byte[] m_ByteData;
        private string m_DownloadFile;
        private string m_ObjectName;

        public UDisk_Label(byte[] SourceData, string DownloadFile, string ObjectName)
        {
            try
            {
                m_DownloadFile = DownloadFile;
                m_ObjectName = ObjectName;
                int index = 0;
                // Searches backwards for the last 0x45 byte and keeps only what comes before it.
                // Example: 10 bytes with the last 0x45 at index 7 leave 7 bytes. The loop stops
                // before index 0, so if no match is found, index stays 0 and an empty body is
                // written.
                for (int i = SourceData.Length - 1; i > 0; i-- )
                {
                    if (SourceData[i] == 0x45)
                    {
                        index = i;
                        break;
                    }
                }
                m_ByteData = new byte[index];
                Array.Copy(SourceData, 0, m_ByteData, 0, index);
                //设置文件头
                if (!SetHeaderData())
                {
                    return;
                }
                //写入数据
                SetBodyData();
                //写入尾块数据
                SetEndData();
            }
            catch(Exception ee)
            {
                MessageBox.Show(ee.ToString());
                return;
            }
        }
        /// <summary>
        /// 初始化文件头数据
        /// </summary>
        private bool SetHeaderData()
        {
            //打开文件
            try
            {
                m_UDisk = new UDisk(m_DownloadFile);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
                return false;
            }
            //设置文件头
            try
            {
                m_UDisk.SetFileType(__FILETYPE.FORM);
                m_UDisk.SetFileName(m_ObjectName);
                m_UDisk.SetMark("LABEL");
            }
            catch (Exception ee)
            {
                // Errors from the header setters are only shown; the method still returns true, so
                // the body is written anyway.
                MessageBox.Show(ee.ToString());
            }
            return true;
        }
        /// <summary>
        /// 写入数据
        /// </summary>
        private void SetBodyData()
        {
            try
            {
                m_UDisk.Write(m_ByteData);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
                return;
            }
        }
        public void SetEndData()
        {
            try
            {
                // The file size is 512 more than the body, so 7 body bytes give 519. Unlike
                // UDisk_Font_TTF, the total size here is 0.
                m_UDisk.SetFileSize((uint)(512 + m_ByteData.Length));
                m_UDisk.SetRealSize((uint)m_ByteData.Length);
                m_UDisk.SetFileType(__FILETYPE.FORM);
                m_UDisk.SetDataInfo_TotalSize(0);
                m_UDisk.SetDataInfo_TotalRowBytes(0);
                m_UDisk.SetDataInfo_HeightDot(0);
                m_UDisk.SetDataInfo_WidthDot(0);
                m_UDisk.SetDataInfo_CellBaseline(0);
                m_UDisk.SetDataInfo_WidthSpace(0);
                m_UDisk.SetDataInfo_CharNumber(0);
                m_UDisk.SetDataInfo_Reserve(0);
                m_UDisk.SetDataInfo_Orientation(0);        //横向打印
                m_UDisk.SetDataInfo_DataType(0x80);
                m_UDisk.SetDataInfo_FileKind(0x80);
                m_UDisk.SetDataInfo_ProgramLanguage(__FILEDATA.EZPL);    //默认值GOPRG
                m_UDisk.SetEffectFlag(21930);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
                return;
            }
            //关闭文件主流
            try
            {
                // Close has its own try, so a failure here is ignored without a message; it is
                // skipped entirely if any setter above throws.
                m_UDisk.Close();
            }
            catch (Exception)
            {
                return;
            }
        }
    }
}

using System.Runtime.InteropServices;

namespace GlobalInfo
{
    /// <summary>
    /// Pack = 1 lays the fields out with no padding. The header is 4 uint, 4 short and 4 byte
    /// fields, 28 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct __FILEDATA
    {
        public uint TotalSize;             //FILE 長度(GLB只算可列印的Row)
        public uint TotalRowBytes;         //一 Row 之轉置 Bytes (隱含寬度)
        public uint HeightDot;             //Lbl 之實際高度        
        public uint WidthDot;	           //Lbl 之實際寬度
        public short CellBaseline;         //用於x86的fount, 每個cell的font畫在此cell的相對位置 
        public short WidthSpace;           //用於x86的fount, 每個cell的寬度 
        public short CharNumber;           //用於x86的fount
        public short Reserve;              //2bytes left, align 4bytes  
        public byte Orientation;           //LBL 放置方式 (0:正 1:逆 2:左 3:右)

        //AB:   0b_00000000
        //CD:   0b______11 = D (__FILE_DATA_ARRANGEMENT)
        //        0b11____ = C (__FILE_DATA_END)
        //A1~A4:   -----___
        //          -----   ___                  = A4~A2 (__FILE_DATA_PIXEL_FORMAT)
        //              --- --                   = A1 (__FILE_DATA_DITHER)        
        public const byte GRAPHICS_MODE1 = 0x80;
        /// <summary>
        /// Graphics modes use values 0x80 to 0x83, so the high bit is set.
        /// </summary>
        public const byte GRAPHICS_MODE2 = 0x81;
        public const byte GRAPHICS_MODE3 = 0x82;
        public const byte GRAPHICS_MODE4 = 0x83;

        //B5,B6.B7 : 資料來源
        public const byte EZPL = 0x01;
        /// <summary>
        /// Source languages are single bits (0x01, 0x02, 0x04), so each one takes a separate bit.
        /// </summary>
        public const byte GZPL = 0x02;
        public const byte GEPL = 0x04;

        public byte DataType;              //GetOneFile's type, so if GXT, it will return true GXT type and data (type:__FILE_DATA_PIXEL_FORMAT)
        public byte FileKind;              //同 wince::_type & 0x7F;
        public byte ProgramLanguage;       //EZPL, GZPL, GEPL
        /// <summary>
        /// The flag argument is not read. Every field is filled with all bits set, except the short
        /// fields, which get 0x7FFF, to mark them as not yet assigned.
        /// </summary>
        public __FILEDATA(bool InitFlag)
        {
            TotalSize = 0xFFFFFFFF;
            TotalRowBytes = 0xFFFFFFFF;
            HeightDot = 0xFFFFFFFF;
            WidthDot = 0xFFFFFFFF;
            CellBaseline = 0x7FFF;
            WidthSpace = 0x7FFF;
            CharNumber = 0x7FFF;
            Reserve = 0x7FFF;
            Orientation = 0xFF;
            DataType = 0xFF;
            FileKind = 0xFF;
            ProgramLanguage = 0xFF;
        }
    }
    //收一筆檔案長需要的記憶體大小
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct stUDiskHeader
    {
        public byte[] FileName;
        public byte[] LabelStr;
        public uint FileSize;
        public uint RealSize;
        public __FILETYPE FileType;
        public ushort SpecialID;
        public __FILEDATA DataInfo;
        public ushort[] Gap;
        public ushort EffectFlag;
        /// <summary>
        /// The flag argument is not read. FileName gets 256 bytes, LabelStr 12 bytes and Gap 101
        /// entries. All of them, and the scalar fields, are filled with all bits set; the nested
        /// __FILEDATA uses its own fill.
        /// </summary>
        public stUDiskHeader(bool InitFlag)
        {
            FileName = new byte[256];
            for (int i = 0; i < FileName.Length; i++)
                FileName[i] = 0xFF;
            LabelStr = new byte[12];
            for (int i = 0; i < LabelStr.Length; i++)
                LabelStr[i] = 0xFF;
            FileSize = 0xFFFFFFFF;
            RealSize = 0xFFFFFFFF;
            FileType = __FILETYPE.UNNKOW_FILETYPE;
            SpecialID = 0xFFFF;
            DataInfo = new __FILEDATA(true);
            Gap = new ushort[101];
            for (int i = 0; i < Gap.Length; i++)
                Gap[i] = 0xFFFF;
            EffectFlag = 0xFFFF;
        }
    }
}

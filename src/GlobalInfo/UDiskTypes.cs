namespace GlobalInfo
{
    /// <summary>
    /// Kind of object in a USB-disk file, stored in stUDiskHeader.FileType. It is 2 bytes wide so
    /// the packed header stays 512 bytes. The codes are this program's own; all bits set marks a
    /// header not yet given a type.
    /// </summary>
    public enum __FILETYPE : ushort
    {
        FORM = 1,
        GRAPHIC = 2,
        ASIA_FONT = 3,
        TTF = 4,
        TTF_TABLE = 5,
        UNNKOW_FILETYPE = 0xFFFF
    }

    /// <summary>
    /// Language of an Asian font, found from the marker after '~' (C, c, F or f) and written as
    /// byte 1 of the Asian font body.
    /// </summary>
    enum __ARIA
    {
        None = 0,
        BIG5_FONT = 1,
        GB_FONT = 2,
        KOREAN_FONT = 3,
        JIS_FONT = 4
    }

    /// <summary>
    /// Header line of an Asian font download: id, name, width, height, single-byte offset and
    /// total size. A struct, because UDisk_Font_Asia fills its fields without creating one.
    /// </summary>
    struct __ASIAFONTPARAM
    {
        public char fontType;
        public byte id;
        public string Name;
        public uint fontWidth;
        public uint fontHeight;
        public uint SingleByteOffset;
        public uint TotalSize;
    }
}

/*
 * Declares the managed signatures for the font routines exported by FontFile.dll, plus the LOGFONT
 * layout some of them take. The class holds no state and adds no logic of its own, since each
 * member binds one native export. Any order between calls, such as a Prepare routine before counts
 * and indexed getters, is left to the caller and the native library. Paired declarations bind the
 * same export twice, so the font description can be passed either as a marshalled LOGFONT or as a
 * raw pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace QlabelDlg
{
   /// <summary>
   /// Sequential layout keeps the fields in declaration order, so they must not be reordered or
   /// retyped without matching the native structure. CharSet.Auto lets the runtime choose the
   /// character width used for lfFaceName.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
   public struct LOGFONT 
   {
      // lf
      public Int32   lfHeight;
      public Int32   lfWidth;
      public Int32   lfEscapement;
      public Int32   lfOrientation;
      public Int32   lfWeight;
      public byte    lfItalic;
      public byte    lfUnderline;
      public byte    lfStrikeOut;
      public byte    lfCharSet;
      public byte    lfOutPrecision;
      public byte    lfClipPrecision;
      public byte    lfQuality;
      public byte    lfPitchAndFamily;
      /// <summary>
      /// Marshalled inline as a fixed block of 64 char elements rather than as a pointer, so this
      /// count is part of the struct's native size.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst=64)] //UNICODE
      public char[]  lfFaceName;
   }

    /// <summary>
    /// Every member is a static extern, so calls go straight to the native library. A missing DLL
    /// or entry point only shows up as an exception on the first call that needs it.
    /// </summary>
    public class FontFile
    {
        /// <summary>
        /// The path begins with a backslash, so Windows resolves it from the root of the current
        /// drive rather than from the application folder. The int result is passed back unchanged.
        /// </summary>
        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "CreateDownloadFontFile")]
        public static extern int CreateDownloadFontFile(IntPtr hWnd, char[] filename, IntPtr useFont, int charSet, char charIndex);

        /// <summary>
        /// Takes the same parameters as CreateDownloadFontFile plus bMonospace, which has no
        /// MarshalAs and so travels as a four-byte Win32 BOOL.
        /// </summary>
        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "CreateDownloadFontFile_EPL")]
        public static extern int CreateDownloadFontFile_EPL(IntPtr hWnd, char[] filename, IntPtr useFont, int charSet, char charIndex, bool bMonospace);

        #region # CreateCTFontFile #

        /// <summary>
        /// Binds the same export as the ref LOGFONT overload below. Here the caller hands over
        /// native memory it allocated and filled itself, and the runtime copies nothing.
        /// </summary>
        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "CreateCTFontFile")]
        public static extern int CreateCTFontFile_IntPtr(IntPtr hwnd, char[] filename, Char[] lpfacename, Char[] DownloadName,
                                          int charset, int fontsize, IntPtr logfont, Char charindex);

        /// <summary>
        /// The runtime copies the LOGFONT into native memory for the call and, because of ref,
        /// copies it back afterwards, so any change the native code makes to the struct reaches the
        /// caller.
        /// </summary>
        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "CreateCTFontFile")]
        public static extern int CreateCTFontFile(IntPtr hWnd, char[] filename, Char[] lpFaceName, Char[] DownloadName,
                                           int charSet, int fontSize, ref LOGFONT logFont, Char charIndex);

        #endregion

        #region # CreateCNFontFile #

        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "CreateCNFontFile")]
        public static extern int CreateCNFontFile_IntPtr(IntPtr hWnd, char[] filename, Char[] lpFaceName, Char[] DownloadName,
                                          int charSet, int fontSize, IntPtr logFont, Char charIndex);

        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "CreateCNFontFile")]
        public static extern int CreateCNFontFile(IntPtr hWnd, char[] filename, Char[] lpFaceName, Char[] DownloadName,
                                          int charSet, int fontSize, ref LOGFONT logFont, Char charIndex);

        #endregion

        #region # CreateJPFontFile #

        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "CreateJPFontFile")]
        public static extern int CreateJPFontFile_IntPtr(IntPtr hWnd, char[] filename, Char[] lpFaceName, Char[] DownloadName,
                                          int charSet, int fontSize, IntPtr logFont, Char charIndex);

        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "CreateJPFontFile")]
        public static extern int CreateJPFontFile(IntPtr hWnd, char[] filename, Char[] lpFaceName, Char[] DownloadName,
                                          int charSet, int fontSize, ref LOGFONT logFont, Char charIndex);

        #endregion

        #region # CreateKOFontFile #

        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "CreateKOFontFile")]
        public static extern int CreateKOFontFile_IntPtr(IntPtr hWnd, char[] filename, Char[] lpFaceName, Char[] DownloadName,
                                          int charSet, int fontSize, IntPtr logFont, Char charIndex);

        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "CreateKOFontFile")]
        public static extern int CreateKOFontFile(IntPtr hWnd, char[] filename, Char[] lpFaceName, Char[] DownloadName,
                                          int charSet, int fontSize, ref LOGFONT logFont, Char charIndex);

        #endregion

        //------------------------------------------------------------------
        // Get system font list
        //------------------------------------------------------------------
        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "PrepareGetFontName")]
        public static extern bool PrepareGetFontName(IntPtr hWnd, bool bIncludeOpenTypeFont);

        /// <summary>
        /// The bool result is marshalled as a four-byte Win32 BOOL, the platform-invoke default for
        /// bool.
        /// </summary>
        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "IsEnumerateFontComplete")]
        public static extern bool IsEnumerateFontComplete();

        //*************************
        // Get a font family name
        //*************************
        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "GetTotalMFont")]
        public static extern int GetTotalMFont();

        /// <summary>
        /// The string comes back as a BSTR, which the runtime copies into a managed string and then
        /// frees, so the caller owns nothing native. The index is not range-checked on the managed
        /// side.
        /// </summary>
        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "GetMFontName", CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern string GetMFontName(int index);

        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "GetMLogFontFullName", CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern string GetMLogFontFullName(int index);

        //*********************************
        // Get the info of the special font
        //*********************************
        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "PrepareGetFontInfo")]
        public static extern bool PrepareGetFontInfo(IntPtr hWnd, [MarshalAs(UnmanagedType.BStr)]string fontName);

        /// <summary>
        /// Takes no arguments, so which font it refers to is decided entirely inside the native
        /// library.
        /// </summary>
        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "IsEnumerateFontInfoComplete")]
        public static extern bool IsEnumerateFontInfoComplete();

        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "GetTotalFontStyle")]
        public static extern int GetTotalFontStyle();

        /// <summary>
        /// Unlike the other getters it takes no index, so the managed side cannot pick a style by
        /// position.
        /// </summary>
        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "GetFontStyle", CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern string GetFontStyle();

        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "GetMFontFullName", CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern string GetMFontFullName(int index);

        //***************************************************
        // Check if the selected font of the device is TrueType
        //***************************************************
        [DllImport(@"\SDK\FontFile.dll", EntryPoint = "IsTrueTypeFont")]
        public static extern int IsTrueTypeFont();
    }
}

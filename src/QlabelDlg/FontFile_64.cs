/*
 * Mirrors the FontFile declarations one for one, but binds them to FontFile64.dll and reuses the
 * LOGFONT struct declared next to FontFile. Nothing here chooses between the two classes, so the
 * caller must pick the one whose library matches the process. IntPtr parameters such as hWnd are
 * pointer-sized while int stays four bytes, which is why the same signatures serve both classes.
 */
using System;
using System.Runtime.InteropServices;

namespace QlabelDlg
{
    /// <summary>
    /// A native routine added to one library needs an identical declaration here and in FontFile,
    /// or the two call paths stop matching.
    /// </summary>
    public class FontFile_64
    {
        /// <summary>
        /// As in FontFile, the leading backslash makes the path resolve from the root of the
        /// current drive.
        /// </summary>
        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "CreateDownloadFontFile")]
        public static extern int CreateDownloadFontFile(IntPtr hWnd, char[] filename, IntPtr useFont, int charSet, char charIndex);

        /// <summary>
        /// charIndex is a single character passed by value. bMonospace is marshalled as a four-byte
        /// BOOL.
        /// </summary>
        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "CreateDownloadFontFile_EPL")]
        public static extern int CreateDownloadFontFile_EPL(IntPtr hWnd, char[] filename, IntPtr useFont, int charSet, char charIndex, bool bMonospace);

        #region # CreateCTFontFile #

        /// <summary>
        /// In the raw-pointer form, the caller owns the memory behind logfont and must keep it
        /// valid and filled until the call returns.
        /// </summary>
        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "CreateCTFontFile")]
        public static extern int CreateCTFontFile_IntPtr(IntPtr hwnd, char[] filename, Char[] lpfacename, Char[] DownloadName,
                                          int charset, int fontsize, IntPtr logfont, Char charindex);

        /// <summary>
        /// In the ref form, the runtime copies the struct in before the call and back out after it,
        /// so native edits become visible in the caller's LOGFONT.
        /// </summary>
        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "CreateCTFontFile")]
        public static extern int CreateCTFontFile(IntPtr hWnd, char[] filename, Char[] lpFaceName, Char[] DownloadName,
                                           int charSet, int fontSize, ref LOGFONT logFont, Char charIndex);

        #endregion

        #region # CreateCNFontFile #

        /// <summary>
        /// The CN, JP and KO groups repeat the CT pattern exactly and differ only in entry point,
        /// so the same choice between pointer and ref forms applies to each.
        /// </summary>
        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "CreateCNFontFile")]
        public static extern int CreateCNFontFile_IntPtr(IntPtr hWnd, char[] filename, Char[] lpFaceName, Char[] DownloadName,
                                          int charSet, int fontSize, IntPtr logFont, Char charIndex);

        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "CreateCNFontFile")]
        public static extern int CreateCNFontFile(IntPtr hWnd, char[] filename, Char[] lpFaceName, Char[] DownloadName,
                                          int charSet, int fontSize, ref LOGFONT logFont, Char charIndex);

        #endregion

        #region # CreateJPFontFile #

        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "CreateJPFontFile")]
        public static extern int CreateJPFontFile_IntPtr(IntPtr hWnd, char[] filename, Char[] lpFaceName, Char[] DownloadName,
                                          int charSet, int fontSize, IntPtr logFont, Char charIndex);

        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "CreateJPFontFile")]
        public static extern int CreateJPFontFile(IntPtr hWnd, char[] filename, Char[] lpFaceName, Char[] DownloadName,
                                          int charSet, int fontSize, ref LOGFONT logFont, Char charIndex);

        #endregion

        #region # CreateKOFontFile #

        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "CreateKOFontFile")]
        public static extern int CreateKOFontFile_IntPtr(IntPtr hWnd, char[] filename, Char[] lpFaceName, Char[] DownloadName,
                                          int charSet, int fontSize, IntPtr logFont, Char charIndex);

        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "CreateKOFontFile")]
        public static extern int CreateKOFontFile(IntPtr hWnd, char[] filename, Char[] lpFaceName, Char[] DownloadName,
                                          int charSet, int fontSize, ref LOGFONT logFont, Char charIndex);

        #endregion

        //------------------------------------------------------------------
        // Get system font list
        //------------------------------------------------------------------
        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "PrepareGetFontName")]
        public static extern bool PrepareGetFontName(IntPtr hWnd, bool bIncludeOpenTypeFont);

        /// <summary>
        /// Returns a Win32 BOOL that is converted to a managed bool.
        /// </summary>
        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "IsEnumerateFontComplete")]
        public static extern bool IsEnumerateFontComplete();

        //*************************
        // Get a font family name
        //*************************
        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "GetTotalMFont")]
        public static extern int GetTotalMFont();

        /// <summary>
        /// The explicit BStr return marshalling decides how the text is read. The runtime frees the
        /// native BSTR after copying it into a managed string.
        /// </summary>
        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "GetMFontName", CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern string GetMFontName(int index);

        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "GetMLogFontFullName", CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern string GetMLogFontFullName(int index);

        //*********************************
        // Get the info of the special font
        //*********************************
        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "PrepareGetFontInfo")]
        public static extern bool PrepareGetFontInfo(IntPtr hWnd, [MarshalAs(UnmanagedType.BStr)]string fontName);

        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "IsEnumerateFontInfoComplete")]
        public static extern bool IsEnumerateFontInfoComplete();

        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "GetTotalFontStyle")]
        public static extern int GetTotalFontStyle();

        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "GetFontStyle", CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern string GetFontStyle();

        /// <summary>
        /// Takes an index like GetMFontName, and an out-of-range value is passed through unchecked.
        /// </summary>
        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "GetMFontFullName", CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern string GetMFontFullName(int index);

        //***************************************************
        // Check if the selected font of the device is TrueType
        //***************************************************
        [DllImport(@"\SDK\FontFile64.dll", EntryPoint = "IsTrueTypeFont")]
        public static extern int IsTrueTypeFont();
    }
}

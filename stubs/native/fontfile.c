/*
 * Stand-in for the vendor font renderer \SDK\FontFile.dll / \SDK\FontFile64.dll (declared in
 * src/QlabelDlg/FontFile.cs and FontFile_64.cs), built into bin/SDK/libfontfile.so and mapped by
 * App.config. It renders no glyphs: each Create*FontFile call writes a download file for the
 * given font id, name and size whose bitmaps are blank, in these layouts:
 *   soft font  "\r\n~MDELE,<id>\r\n\r\n~H,FNT,<id><name>,<len>\r" + len bytes:
 *              height, width, first char 0x20, count 96, then 96 blank glyphs of height rows
 *   Asian font "\r\n~MDELA,<id>\r\n~<C|c|f|F>,<id>,<name>,<w>,<h>,0,<total>\r" + total blank
 *              bytes, a checksum byte (XOR of the block) after every 1000 bytes and after the
 *              last block (the header UDisk_Font_Asia.cs reads)
 * The TrueType enumeration lists the *.ttf files (and *.otf when asked) under STANDIN_FONT_DIR
 * (default /usr/share/fonts), named from their file names; GetMFontFullName gives the file path.
 * Marshalling under Mono: char[] arrives as 1-byte chars, bool as int, a BSTR is a malloc'd
 * 4-byte byte length followed by UTF-16LE text and a 2-byte NUL, the pointer after the length.
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

#define MAXFONTS 512

static struct font { char *path, *name; } fonts[MAXFONTS];
static int font_count;

static int write_file(const char *path, const char *head, size_t headlen, const unsigned char *body, size_t len)
{
    FILE *f = fopen(path, "wb");
    if (!f) return 0;
    fwrite(head, 1, headlen, f);
    fwrite(body, 1, len, f);
    fclose(f);
    return 1;
}

/* Family name and size of the font behind hFont: under Mono Font.ToHfont() hands over the
 * libgdiplus GpFont, so the family and em size are read through libgdiplus when it is loaded. */
static void font_info(void *hfont, char *name, size_t n, int *dots)
{
    typedef int (*get_family_t)(void *, void **);
    typedef int (*family_name_t)(void *, uint16_t *, int);
    typedef int (*get_size_t)(void *, float *);
    get_family_t get_family = (get_family_t)dlsym(RTLD_DEFAULT, "GdipGetFamily");
    family_name_t family_name = (family_name_t)dlsym(RTLD_DEFAULT, "GdipGetFamilyName");
    get_size_t get_size = (get_size_t)dlsym(RTLD_DEFAULT, "GdipGetFontSize");
    void *family = NULL;
    uint16_t w[32] = {0};
    float size = 0;

    snprintf(name, n, "Font");
    *dots = 24;
    if (!hfont || !get_family || !family_name || !get_size) return;
    if (get_family(hfont, &family) == 0 && family_name(family, w, 0) == 0)
    {
        size_t i;
        for (i = 0; i < 31 && w[i] && i + 1 < n; i++)
            name[i] = w[i] < 128 ? (char)w[i] : '_';
        name[i] = 0;
    }
    /* The font dialog gives points; the printer counts 203 dpi dots. */
    if (get_size(hfont, &size) == 0 && size > 0)
        *dots = (int)(size * 203 / 72 + 0.5);
    if (*dots < 8) *dots = 8;
    if (*dots > 255) *dots = 255;
}

/* char[] arguments arrive NUL-ended: the callers append "\0" themselves. */
static int soft_font(const char *filename, void *hfont, char charIndex)
{
    char name[64], head[256];
    int dots;
    size_t rowbytes, len;
    unsigned char *body;
    int ok;

    font_info(hfont, name, sizeof name, &dots);
    rowbytes = (size_t)(dots + 7) / 8;
    len = 4 + 96 * rowbytes * (size_t)dots;
    body = calloc(1, len);
    if (!body) return 0;
    body[0] = (unsigned char)dots;
    body[1] = (unsigned char)dots;
    body[2] = 0x20;
    body[3] = 96;
    snprintf(head, sizeof head, "\r\n~MDELE,%c\r\n\r\n~H,FNT,%c%s,%zu\r", charIndex, charIndex, name, len);
    ok = write_file(filename ? filename : "", head, strlen(head), body, len);
    free(body);
    return ok;
}

int CreateDownloadFontFile(void *hWnd, const char *filename, void *useFont, int charSet, char charIndex)
{
    (void)hWnd; (void)charSet;
    return soft_font(filename, useFont, charIndex);
}

/* Byte sizes of the Asian fonts at 16 and 24 dots: the stand-in's own figures. */
static unsigned long asian_size(char marker, int dots)
{
    switch (marker)
    {
    case 'C': return dots == 16 ? 440320 : 991232;
    case 'c': return dots == 16 ? 264192 : 595968;
    case 'f': return dots == 16 ? 366592 : 823296;
    default:  return dots == 16 ? 282624 : 636928;
    }
}

static int asian_font(char marker, const char *filename, const char *downloadName, int fontSize, char charIndex)
{
    char head[512];
    unsigned long total = asian_size(marker, fontSize), blocks = (total + 999) / 1000;
    unsigned char *body;
    int ok;

    /* Blank data: every block and so every checksum byte is zero. */
    body = calloc(1, total + blocks);
    if (!body) return 0;
    snprintf(head, sizeof head, "\r\n~MDELA,%c\r\n~%c,%c,%s,%d,%d,0,%lu\r", charIndex, marker, charIndex, downloadName ? downloadName : "Asian", fontSize, fontSize, total);
    ok = write_file(filename ? filename : "", head, strlen(head), body, total + blocks);
    free(body);
    return ok;
}

int CreateCTFontFile(void *hWnd, const char *filename, const char *lpFaceName, const char *DownloadName, int charSet, int fontSize, void *logFont, char charIndex)
{
    (void)hWnd; (void)lpFaceName; (void)charSet; (void)logFont;
    return asian_font('C', filename, DownloadName, fontSize, charIndex);
}

int CreateCNFontFile(void *hWnd, const char *filename, const char *lpFaceName, const char *DownloadName, int charSet, int fontSize, void *logFont, char charIndex)
{
    (void)hWnd; (void)lpFaceName; (void)charSet; (void)logFont;
    return asian_font('c', filename, DownloadName, fontSize, charIndex);
}

int CreateJPFontFile(void *hWnd, const char *filename, const char *lpFaceName, const char *DownloadName, int charSet, int fontSize, void *logFont, char charIndex)
{
    (void)hWnd; (void)lpFaceName; (void)charSet; (void)logFont;
    return asian_font('f', filename, DownloadName, fontSize, charIndex);
}

int CreateKOFontFile(void *hWnd, const char *filename, const char *lpFaceName, const char *DownloadName, int charSet, int fontSize, void *logFont, char charIndex)
{
    (void)hWnd; (void)lpFaceName; (void)charSet; (void)logFont;
    return asian_font('F', filename, DownloadName, fontSize, charIndex);
}

/* ---- TrueType font list ---- */

static int has_ext(const char *file, const char *ext)
{
    size_t a = strlen(file), b = strlen(ext);
    return a > b && strcasecmp(file + a - b, ext) == 0;
}

static void scan(const char *dir, int openType)
{
    DIR *d = opendir(dir);
    struct dirent *e;
    if (!d) return;
    while ((e = readdir(d)) != NULL && font_count < MAXFONTS)
    {
        char full[4096];
        struct stat st;
        if (e->d_name[0] == '.') continue;
        snprintf(full, sizeof full, "%s/%s", dir, e->d_name);
        if (stat(full, &st) != 0) continue;
        if (S_ISDIR(st.st_mode))
            scan(full, openType);
        else if (has_ext(e->d_name, ".ttf") || (openType && has_ext(e->d_name, ".otf")))
        {
            fonts[font_count].path = strdup(full);
            fonts[font_count].name = strndup(e->d_name, strlen(e->d_name) - 4);
            font_count++;
        }
    }
    closedir(d);
}

static int by_name(const void *a, const void *b)
{
    return strcmp(((const struct font *)a)->name, ((const struct font *)b)->name);
}

int PrepareGetFontName(void *hWnd, int bIncludeOpenTypeFont)
{
    const char *dir = getenv("STANDIN_FONT_DIR");
    int i;
    (void)hWnd;
    for (i = 0; i < font_count; i++) { free(fonts[i].path); free(fonts[i].name); }
    font_count = 0;
    scan(dir && *dir ? dir : "/usr/share/fonts", bIncludeOpenTypeFont);
    /* Sorted by name, as a font list is shown. */
    qsort(fonts, font_count, sizeof fonts[0], by_name);
    return 1;
}

int IsEnumerateFontComplete(void) { return 1; }
int GetTotalMFont(void) { return font_count; }

/* UTF-8 text as a BSTR: 4-byte byte length, UTF-16LE, 2-byte NUL; the pointer follows the length. */
static uint16_t *bstr(const char *s)
{
    size_t n = 0, i = 0;
    const unsigned char *u = (const unsigned char *)(s ? s : "");
    uint16_t *w = malloc(4 + (strlen((const char *)u) + 1) * 2);
    if (!w) return NULL;
    while (u[i])
    {
        unsigned c = u[i++];
        if (c >= 0xE0 && u[i] && u[i + 1]) { c = ((c & 0x0F) << 12) | ((u[i] & 0x3F) << 6) | (u[i + 1] & 0x3F); i += 2; }
        else if (c >= 0xC0 && u[i]) { c = ((c & 0x1F) << 6) | (u[i] & 0x3F); i += 1; }
        w[2 + n++] = (uint16_t)c;
    }
    w[2 + n] = 0;
    *(uint32_t *)w = (uint32_t)(n * 2);
    return w + 2;
}

static const struct font *at(int index)
{
    static const struct font none = { "", "" };
    return index >= 0 && index < font_count ? &fonts[index] : &none;
}

uint16_t *GetMFontName(int index) { return bstr(at(index)->name); }
uint16_t *GetMFontFullName(int index) { return bstr(at(index)->path); }

/* Stand-in for Windows' Shell32.dll SHGetFileInfo (FileIconHelper), which Linux lacks.
   Built by Spirit.csproj into libShell32.so beside Spirit.exe when not on Windows.
   It hands back a blank icon: a GDI+ bitmap, which Mono's Icon.FromHandle accepts
   (16 px when flag bit 1 is set, i.e. the small icon, else 32 px). */
#include <stddef.h>

typedef struct {
    void *hIcon;
    int iIcon;
    unsigned int dwAttributes;
    char szDisplayName[260];
    char szTypeName[80];
} ShFileInfo;

#define PixelFormat32bppARGB 0x26200A

extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);

int SHGetFileInfo(const char *path, unsigned int attributes, ShFileInfo *info, unsigned int size, unsigned int flags)
{
    int px = (flags & 1) ? 16 : 32;
    void *bitmap = NULL;
    (void)path; (void)attributes; (void)size;
    info->iIcon = 0;
    info->dwAttributes = 0;
    info->szDisplayName[0] = 0;
    info->szTypeName[0] = 0;
    if (GdipCreateBitmapFromScan0(px, px, 0, PixelFormat32bppARGB, NULL, &bitmap) != 0)
        bitmap = NULL;
    info->hIcon = bitmap;
    return bitmap != NULL;
}

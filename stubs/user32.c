/* Stand-in for Windows' user32.dll (the desktop), built to libuser32.so; not the real thing.
 * SystemParametersInfo, as SetWallpaper calls it, records the action, the wallpaper path and the
 * flags on one line of standard error and reports success. */
#include <stdio.h>

int SystemParametersInfo(int action, int param, const char *path, int flags)
{
    fprintf(stderr, "SystemParametersInfo action=%d param=%d path=%s flags=%d\n",
            action, param, path ? path : "", flags);
    return 1;
}

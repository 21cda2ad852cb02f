/* Stand-in for Windows' shell32.dll (the recycle bin), built to libshell32.so; not the real thing.
 * SHFileOperation moves each file of pFrom (a list ended by an empty string) into
 * ~/.local/share/Trash/files, and returns the errno of the first file it cannot move. */
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef struct {
    void *hwnd;
    unsigned int wFunc;
    const char *pFrom;
    const char *pTo;
    unsigned short fFlags;
    int fAnyOperationsAborted;
    void *hNameMappings;
    const char *lpszProgressTitle;
} SHFILEOPSTRUCT;

int SHFileOperation(SHFILEOPSTRUCT *op)
{
    static const char *levels[] = { "/.local", "/.local/share", "/.local/share/Trash", "/.local/share/Trash/files" };
    char trash[4096], target[8192];
    const char *file;
    size_t i;

    for (i = 0; i < sizeof levels / sizeof levels[0]; i++) {
        snprintf(trash, sizeof trash, "%s%s", getenv("HOME"), levels[i]);
        mkdir(trash, 0700);
    }
    for (file = op->pFrom; *file; file += strlen(file) + 1) {
        const char *name = strrchr(file, '/');
        snprintf(target, sizeof target, "%s/%s", trash, name ? name + 1 : file);
        if (rename(file, target) != 0)
            return errno;
    }
    return 0;
}

/* Stand-in for Windows' user32.dll, built as libuser32.so next to FixIntelHex.exe,
   where Mono looks for "user32.dll". Only what Startup calls: a console here is no
   window that the program can find, so FindWindow finds none. */
#include <stddef.h>

void *FindWindow(const char *lpClassName, const char *lpWindowName)
{
    return NULL;
}

int ShowWindow(void *hWnd, int nCmdShow)
{
    return 0;
}

/* Stand-in for Windows' user32.dll, which these machines lack: the six functions that the launcher
   calls through the two WinApiFunctions classes, with no window manager behind them.
   RegisterWindowMessage gives the same id in 0xC000-0xFFFF for the same string in every process;
   the others answer success. */
#include <stdint.h>

int RegisterWindowMessage(const char *message)
{
    /* FNV-1a hash of the string, folded into the range Windows uses for registered messages. */
    uint32_t hash = 2166136261u;
    while (*message) hash = (hash ^ (unsigned char)*message++) * 16777619u;
    return 0xC000 + (int)(hash % 0x4000);
}

int SendMessage(void *window, int message, int wParam, int lParam) { return 0; }

int PostMessage(void *window, int message, intptr_t wParam, intptr_t lParam) { return 1; }

int ReleaseCapture(void) { return 1; }

int ShowWindow(void *window, int command) { return 1; }

int SetForegroundWindow(void *window) { return 1; }

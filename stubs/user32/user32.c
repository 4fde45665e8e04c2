/* Stand-in for the few user32.dll calls that the program makes (Windows only): there is no
   window manager to ask, so it only remembers the window last set to the foreground.
   Built as libuser32.so, with libUser32.so a link to it (Mono looks names up case-sensitively). */
#include <stdint.h>

static intptr_t foreground;

intptr_t GetForegroundWindow(void)
{
    return foreground;
}

int SetForegroundWindow(intptr_t hWnd)
{
    foreground = hWnd;
    return 1;
}

int ShowWindowAsync(intptr_t hWnd, int cmdShow)
{
    (void)cmdShow;
    return hWnd != 0;
}

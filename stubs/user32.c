/*
 * A plain stand-in for the two calls that DP makes into Windows' user32.dll, for Mono off
 * Windows, where there is none. src/DP.csproj builds it with gcc into libuser32.so beside DP.exe,
 * where Mono looks for "user32.dll". It keeps which window was last brought to the front.
 */
#include <stdint.h>

static intptr_t foreground;

intptr_t GetForegroundWindow(void)
{
    return foreground;
}

int SetForegroundWindow(intptr_t window)
{
    foreground = window;
    return 1;
}

/*
 * Stand-in for Windows' User32, built to libUser32.so (not part of the program).
 *
 * TouchPanel imports SetCursorPos from "User32"; under Mono that is looked for as libUser32.so.
 * This moves the X pointer to the given screen position on the default display.
 */
#include <X11/Xlib.h>

int SetCursorPos(int x, int y)
{
    static Display *display;

    if (!display)
        display = XOpenDisplay(NULL);
    if (!display)
        return 0;
    XWarpPointer(display, None, DefaultRootWindow(display), 0, 0, 0, 0, x, y);
    XSync(display, False);
    return 1;
}

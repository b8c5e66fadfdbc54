/*
 * Stand-in for a serial port's modem lines, loaded with LD_PRELOAD (not part of the program).
 *
 * A pseudo-terminal has no modem lines, so it refuses TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC
 * with ENOTTY, and Mono's SerialPort.Open fails on its DTR and RTS calls. When the real ioctl
 * refuses one of those four with ENOTTY, this answers it as a port with modem lines would, keeping
 * the lines of each descriptor. Every other call goes to the real ioctl unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines[1024];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int ret;
    int *bits;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    ret = real_ioctl(fd, request, arg);
    if (ret == 0 || errno != ENOTTY || fd < 0 || fd >= 1024)
        return ret;

    bits = (int *)arg;
    switch (request)
    {
    case TIOCMGET:
        *bits = lines[fd];
        break;
    case TIOCMSET:
        lines[fd] = *bits;
        break;
    case TIOCMBIS:
        lines[fd] |= *bits;
        break;
    case TIOCMBIC:
        lines[fd] &= ~*bits;
        break;
    default:
        return ret;
    }
    errno = 0;
    return 0;
}

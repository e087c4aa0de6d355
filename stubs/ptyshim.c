/*
 * A stand-in for a serial port's modem lines, loaded with LD_PRELOAD: Mono's SerialPort sets DTR
 * and RTS on open, and a pseudo-terminal refuses those ioctls. This ioctl answers TIOCMGET,
 * TIOCMSET, TIOCMBIS and TIOCMBIC as done when the real call fails, and passes every other call
 * through. Build: gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int ret;

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    ret = real_ioctl(fd, request, arg);
    if (ret < 0 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        return 0;
    }
    return ret;
}

/* LD_PRELOAD shim for Mono's SerialPort on a pseudo-terminal (the device stand-in's link): Mono
 * sets the modem lines when it opens a port, and a pty refuses those requests. TIOCMGET, TIOCMSET,
 * TIOCMBIS and TIOCMBIC answer success where the real call fails with ENOTTY or EINVAL; every other
 * call goes to the real ioctl unchanged. A real adapter does not need it. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real(fd, request, arg);
    int modem = request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC;
    if (result < 0 && modem && (errno == ENOTTY || errno == EINVAL)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}

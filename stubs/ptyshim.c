/* Stand-in for the modem lines of a real serial port, for running on a pseudo-terminal.
 * Loaded with LD_PRELOAD. Mono's SerialPort.Open sets RTS and DTR with TIOCMBIS/TIOCMBIC, which a
 * pseudo-terminal refuses with ENOTTY. Those modem-line calls (TIOCMBIS, TIOCMBIC, TIOCMGET,
 * TIOCMSET) succeed here when the real call fails with ENOTTY; every other call passes through. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return result;
}

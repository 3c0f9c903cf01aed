/* Stand-in for a real serial port's modem lines, loaded with LD_PRELOAD.
 * Mono's SerialPort.Open sets DTR and RTS through TIOCMGET and TIOCMSET, which Linux answers
 * with ENOTTY on a pty, so the stand-in board could not be opened. Where ioctl fails so for
 * those two requests, the lines are kept here instead; every other call goes to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result < 0 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMSET)
            lines = *(int *)arg;
        else
            *(int *)arg = lines;
        return 0;
    }
    return result;
}

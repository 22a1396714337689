/*
 * Stand-in for the modem-control lines of a real serial port, for the pty (socat) that plays the
 * printer's serial link. Mono 6.8's SerialPort.Open calls ioctl(TIOCMGET) and fails with
 * "Inappropriate ioctl for device" on a pty. Loaded with LD_PRELOAD=bin/SDK/libptyshim.so, this
 * wraps ioctl: when TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC fail with ENOTTY or EINVAL, it answers
 * success, with DTR, RTS, CTS, DSR and CD raised for TIOCMGET. Every other call is passed on.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, request, arg);
    if (r < 0 && (errno == ENOTTY || errno == EINVAL)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET && arg) *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        errno = 0;
        return 0;
    }
    return r;
}

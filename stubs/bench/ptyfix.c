/*
 * Stand-in for the bench device: helper that lets Mono's SerialPort use a pseudo-terminal.
 * Mono sets the modem lines when it opens a port (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC); a pty
 * has no modem lines and answers ENOTTY, so the open fails ("Inappropriate ioctl for device").
 * This LD_PRELOAD library wraps ioctl: the real call runs first, and only when one of those four
 * requests fails with ENOTTY on a terminal does it answer success instead (TIOCMGET reports
 * DSR|CTS|CD, as a bench with its cable plugged in would).
 * Build: cc -shared -fPIC -o ptyfix.so ptyfix.c -ldl   (stubs/bench/start.sh does this)
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    void *arg;
    int saved_errno = errno;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    if (!real_ioctl) {
        errno = ENOSYS;
        return -1;
    }

    rc = real_ioctl(fd, request, arg);
    if (rc != -1 || errno != ENOTTY)
        return rc;
    if (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
        return rc;

    /* Only a terminal (the pty) gets the pretend modem lines. */
    struct termios t;
    if (real_ioctl(fd, TCGETS, &t) != 0) {
        errno = ENOTTY;
        return -1;
    }
    if (request == TIOCMGET && arg)
        *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
    errno = saved_errno;
    return 0;
}

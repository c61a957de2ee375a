/* Stand-in for the modem-control lines of the meter's USB serial port. Its stand-in is a
 * pseudo-terminal, which has no DTR/RTS lines, and Mono's SerialPort sets them on every open
 * (ioctl TIOCMGET/TIOCMSET fail with ENOTTY on a pseudo-terminal). Loaded with LD_PRELOAD, this
 * lets those calls succeed on pseudo-terminals only; every other ioctl is passed through as is.
 * Build: gcc -shared -fPIC -o libmodemlines.so modemlines.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

static int is_pty(int fd)
{
    struct stat st;
    /* Unix98 pseudo-terminal slaves have the majors 136 to 143. */
    return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && is_pty(fd))
    {
        switch (request)
        {
        case TIOCMGET: *(int *)arg = lines; return 0;
        case TIOCMSET: lines = *(int *)arg; return 0;
        case TIOCMBIS: lines |= *(int *)arg; return 0;
        case TIOCMBIC: lines &= ~*(int *)arg; return 0;
        }
    }
    return result;
}

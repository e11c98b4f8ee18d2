/* Stands in for: the modem-line ioctls of a serial port driver, on a pseudo-terminal.
 * Mono's SerialPort.Open reads and sets the modem lines (DTR, RTS); a Linux pty refuses those
 * calls with ENOTTY. Loaded with LD_PRELOAD into the program's process, this makes
 * TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC succeed on a pty when the real call fails with ENOTTY:
 * the lines set are kept, and CTS, DSR and CD read as on. Build: gcc -shared -fPIC -o libptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int lines = TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real_ioctl(fd, request, arg);
    struct stat st;
    /* Unix98 pty slaves have the majors 136..143. */
    if (r != -1 || errno != ENOTTY || fstat(fd, &st) != 0 || major(st.st_rdev) < 136 || major(st.st_rdev) > 143)
        return r;
    switch (request) {
    case TIOCMGET: *(int *)arg = lines; break;
    case TIOCMSET: lines = *(int *)arg | TIOCM_CTS | TIOCM_DSR | TIOCM_CD; break;
    case TIOCMBIS: lines |= *(int *)arg; break;
    case TIOCMBIC: lines &= ~*(int *)arg | TIOCM_CTS | TIOCM_DSR | TIOCM_CD; break;
    default: return r;
    }
    errno = 0;
    return 0;
}

/* modemlines.c - a tiny LD_PRELOAD library for running the program on the device stand-in.
 * Why: Mono's SerialPort.Open() sets DTR/RTS with the TIOCMGET/TIOCMSET ioctls, which a
 * pseudo-terminal (the stand-in's port) refuses with ENOTTY while a USB CDC-ACM tty (the
 * real PRISATRO 4100) accepts them. This ioctl() calls the real one and, only when it fails
 * with ENOTTY for TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, answers itself, keeping the modem
 * line bits in a variable.
 * Also: a USB CDC-ACM tty sends what was written at once, so a tcflush() of the output
 * right after a write (the program's closeSerialPort after "config restore default" or
 * "config fw update") finds nothing left to drop; a pty keeps it until the stand-in reads
 * it. So tcflush() on a pty slave leaves the output queue alone.
 * Build: gcc -shared -fPIC -o stubs/libmodemlines.so stubs/modemlines.c -ldl
 * Use:   LD_PRELOAD=stubs/libmodemlines.so mono VelveBex.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

typedef int (*ioctl_fn)(int, unsigned long int, ...);

/* The lines as a freshly opened tty with a device behind it shows them. */
static int modem_lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;

int ioctl(int fd, unsigned long int request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    void *arg;
    int result;
    int *bits;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (real_ioctl == NULL) {
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
        if (real_ioctl == NULL) {
            errno = ENOSYS;
            return -1;
        }
    }
    result = real_ioctl(fd, request, arg);
    if (result != -1 || errno != ENOTTY)
        return result;
    if (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
        return result;
    bits = arg;
    if (bits == NULL) {
        errno = EFAULT;
        return -1;
    }
    switch (request) {
    case TIOCMGET: *bits = modem_lines; break;
    case TIOCMSET: modem_lines = *bits; break;
    case TIOCMBIS: modem_lines |= *bits; break;
    case TIOCMBIC: modem_lines &= ~*bits; break;
    }
    return 0;
}

int tcflush(int fd, int queue)
{
    static int (*real_tcflush)(int, int);
    struct stat st;

    if (real_tcflush == NULL)
        real_tcflush = (int (*)(int, int))dlsym(RTLD_NEXT, "tcflush");
    /* Unix98 pty slaves have majors 136 to 143. */
    if (fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143) {
        if (queue == TCOFLUSH)
            return 0;
        if (queue == TCIOFLUSH)
            queue = TCIFLUSH;
    }
    return real_tcflush(fd, queue);
}

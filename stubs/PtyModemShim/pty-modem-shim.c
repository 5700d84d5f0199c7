/* Stand-in for a serial port's modem lines on a pseudo-terminal (LD_PRELOAD).
   Mono's SerialPort.Open() sets DTR/RTS through TIOCMGET/TIOCMSET, which a pty refuses (ENOTTY);
   this answers those requests as a cable with DSR, CTS and CD up, so the unchanged SerialPort code
   can open the device stand-in's pty. Every other ioctl goes to libc.
   Build: gcc -shared -fPIC -o pty-modem-shim.so pty-modem-shim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
int ioctl(int fd, unsigned long req, ...) {
    static int (*real)(int, unsigned long, ...);
    va_list ap; va_start(ap, req); void *arg = va_arg(ap, void *); va_end(ap);
    if (!real) real = dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r < 0 && errno == ENOTTY && (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        if (req == TIOCMGET && arg) *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        return 0;
    }
    return r;
}

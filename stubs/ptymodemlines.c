/*
 * Stand-in for the modem lines of a serial port, for running the program against a
 * pseudo-terminal. Mono's SerialPort sets DTR and RTS with the TIOCM* ioctls, which a pty
 * refuses with "Inappropriate ioctl for device", so the port cannot be opened there. Preloaded
 * with LD_PRELOAD, this answers TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC with success when the
 * descriptor is a pty, keeping the line bits it was given, and passes every other call through.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int modem_lines = 0;

static int is_pty(int fd)
{
	struct stat st;
	if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
		return 0;
	/* Unix98 pty slaves use majors 136 to 143, the master multiplexer is 5:2 */
	return (major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143) ||
		(major(st.st_rdev) == 5 && minor(st.st_rdev) == 2);
}

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...) = 0;
	va_list ap;
	void *arg;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);

	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

	if ((request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC) && is_pty(fd)) {
		int *bits = (int *)arg;
		if (request == TIOCMGET)
			*bits = modem_lines;
		else if (request == TIOCMSET)
			modem_lines = *bits;
		else if (request == TIOCMBIS)
			modem_lines |= *bits;
		else
			modem_lines &= ~*bits;
		return 0;
	}
	return real_ioctl(fd, request, arg);
}

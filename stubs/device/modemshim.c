/* Stand-in modem lines: LD_PRELOAD library that lets Mono's SerialPort set the modem lines of a pseudo-terminal. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

/* Unix98 pseudo-terminal slaves use the majors 136 to 143. */
static int is_pty(int fd)
{
	struct stat st;
	return 0 == fstat(fd, &st) && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list ap;
	void *arg;
	int rv;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

	rv = real_ioctl(fd, request, arg);
	if (rv < 0 && (TIOCMGET == request || TIOCMSET == request || TIOCMBIS == request || TIOCMBIC == request) && is_pty(fd))
	{
		/* A pty has no modem lines: report all of them low and take any setting. */
		if (TIOCMGET == request)
			*(int *)arg = 0;
		errno = 0;
		rv = 0;
	}
	return rv;
}

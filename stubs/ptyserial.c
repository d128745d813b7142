/*
 * Stand-in help for the Kestrel meter stand-in (kestrel_device.py): an LD_PRELOAD library that lets
 * Mono's SerialPort open a pseudo-terminal. SerialPort.Open sets DTR and RTS through the modem-control
 * ioctls, which a pty refuses ("Inappropriate ioctl for device"). When the real call fails with ENOTTY
 * or EINVAL, TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC are answered from a remembered value; every
 * other call passes through.
 *
 *   gcc -shared -fPIC -o stubs/ptyserial.so stubs/ptyserial.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_bits;

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list args;
	void *arg;
	int result;

	va_start(args, request);
	arg = va_arg(args, void *);
	va_end(args);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

	result = real_ioctl(fd, request, arg);
	if (result == -1 && (errno == ENOTTY || errno == EINVAL))
	{
		switch (request)
		{
		case TIOCMGET: *(int *)arg = modem_bits; return 0;
		case TIOCMSET: modem_bits = *(int *)arg; return 0;
		case TIOCMBIS: modem_bits |= *(int *)arg; return 0;
		case TIOCMBIC: modem_bits &= ~*(int *)arg; return 0;
		}
	}
	return result;
}

/*
 * Stand-in for the three user32.dll calls that Belrino.PropertyPage makes, which Mono lacks.
 * Built into libuser32.so beside the program that loads the page. A Mono window handle is its
 * X window, so GetWindowInfo reads the window's size from the X server. SetParent and
 * SetWindowLong change nothing: Mono keeps its own window tree, and reparenting behind its back
 * breaks its drawing.
 */
#include <X11/Xlib.h>

typedef struct { int left, top, right, bottom; } RECT;

typedef struct {
	unsigned int cbSize;
	RECT rcWindow;
	RECT rcClient;
	unsigned int dwStyle, dwExStyle, dwWindowStatus, cxWindowBorders, cyWindowBorders;
	unsigned short atomWindowType, wCreatorVersion;
} WINDOWINFO;

int GetWindowInfo(void *wnd, WINDOWINFO *info)
{
	static Display *display;
	XWindowAttributes attrs;

	if (!display)
		display = XOpenDisplay(NULL);
	if (!display || !XGetWindowAttributes(display, (Window)wnd, &attrs))
		return 0;
	info->rcClient.left = 0;
	info->rcClient.top = 0;
	info->rcClient.right = attrs.width;
	info->rcClient.bottom = attrs.height;
	return 1;
}

int SetParent(void *wnd, void *newParentWnd)
{
	return 0;
}

int SetWindowLong(void *wnd, int index, unsigned int newLong)
{
	return 0;
}

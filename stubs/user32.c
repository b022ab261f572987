/* Stand-in for Windows' user32.dll and kernel32.dll on X11: a window is a top-level X window; hooks never run. */
#define _GNU_SOURCE
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <X11/Xatom.h>
#include <string.h>
#include <unistd.h>

typedef struct { int left, top, right, bottom; } RECT;
static Display *dpy;

static Display *display(void) { return dpy ? dpy : (dpy = XOpenDisplay(NULL)); }

static unsigned long cardinal(Window w, const char *name, unsigned long value) {
	Display *d = display();
	Atom type; int format; unsigned long count, after; unsigned char *data = NULL;
	XGetWindowProperty(d, w, XInternAtom(d, name, False), 0, 1, False, XA_CARDINAL, &type, &format, &count, &after, &data);
	if (data) value = *(unsigned long *)data;
	XFree(data);
	return value;
}

Window FindWindowEx(Window parent, Window after, const char *cls, const char *title) {
	Display *d = display();
	Window root, up, *children, found = 0;
	unsigned count, i = 0;
	XQueryTree(d, DefaultRootWindow(d), &root, &up, &children, &count);
	while (after && i < count && children[i++] != after);
	for (; i < count && !found; i++) {
		XClassHint hint = { 0 };
		char *name = NULL;
		XGetClassHint(d, children[i], &hint);
		XFetchName(d, children[i], &name);
		if ((!cls || (hint.res_class && !strcmp(cls, hint.res_class))) && (!title || (name && !strcmp(title, name))))
			found = children[i];
		XFree(hint.res_name); XFree(hint.res_class); XFree(name);
	}
	XFree(children);
	return found;
}

unsigned GetWindowThreadProcessId(Window w, unsigned *pid) { return *pid = cardinal(w, "_NET_WM_PID", 0); }

int GetWindowRect(Window w, RECT *rect) {
	Window root; unsigned width, height, border, depth;
	if (!XGetGeometry(display(), w, &root, &rect->left, &rect->top, &width, &height, &border, &depth)) return 0;
	rect->right = rect->left + width;
	rect->bottom = rect->top + height;
	return 1;
}

int SetWindowPos(Window w, Window after, int x, int y, int cx, int cy, unsigned flags) {
	Display *d = display();
	if (!(flags & 2)) XMoveWindow(d, w, x, y);
	if (!(flags & 1)) XResizeWindow(d, w, cx, cy);
	return XSync(d, False);
}

unsigned GetWindowLong(Window w, int index) { return cardinal(w, "_WIN32_STYLE", 0x10CF0000); }

unsigned SetWindowLong(Window w, int index, unsigned style) {
	Display *d = display();
	unsigned old = GetWindowLong(w, index);
	unsigned long value = style;
	XChangeProperty(d, w, XInternAtom(d, "_WIN32_STYLE", False), XA_CARDINAL, 32, PropModeReplace, (void *)&value, 1);
	XSync(d, False);
	return old;
}

void *SetWindowsHookEx() { return (void *)1; }
int UnhookWindowsHookEx() { return 1; }
long CallNextHookEx() { return 0; }
unsigned GetCurrentThreadId(void) { return gettid(); }

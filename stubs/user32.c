/* Stand-in for the two calls of Windows' user32.dll that Form1 makes, FindWindow and PostMessage,
 * written with Xlib. Built as libuser32.so and found by Mono through LD_LIBRARY_PATH.
 * FindWindow(class, title) returns the X11 window whose _NET_WM_NAME is title; PostMessage(hwnd,
 * WM_CLOSE, ...) asks that window to close with WM_PROTOCOLS/WM_DELETE_WINDOW. */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <stdlib.h>
#include <string.h>

#define WM_CLOSE 0x0010

static Display *display;

static Display *open_display(void)
{
    if (!display)
        display = XOpenDisplay(NULL);
    return display;
}

static Window find(Display *d, Window w, Atom name, Atom utf8, const char *title)
{
    Window root, parent, *children = NULL, found = 0;
    unsigned int count, i;
    Atom type;
    int format;
    unsigned long items, after;
    unsigned char *value = NULL;

    if (XGetWindowProperty(d, w, name, 0, 1024, False, utf8, &type, &format, &items, &after,
                           &value) == Success && value) {
        if (strcmp((char *)value, title) == 0)
            found = w;
        XFree(value);
    }
    if (!found && XQueryTree(d, w, &root, &parent, &children, &count)) {
        for (i = count; i > 0 && !found; i--)
            found = find(d, children[i - 1], name, utf8, title);
        if (children)
            XFree(children);
    }
    return found;
}

void *FindWindow(const char *class_name, const char *title)
{
    Display *d = open_display();
    (void)class_name;
    if (!d || !title)
        return NULL;
    return (void *)find(d, DefaultRootWindow(d), XInternAtom(d, "_NET_WM_NAME", False),
                        XInternAtom(d, "UTF8_STRING", False), title);
}

int PostMessage(void *hwnd, int msg, void *wparam, void *lparam)
{
    Display *d = open_display();
    XEvent event;
    (void)wparam;
    (void)lparam;
    if (!d || !hwnd || msg != WM_CLOSE)
        return 0;
    memset(&event, 0, sizeof(event));
    event.xclient.type = ClientMessage;
    event.xclient.window = (Window)hwnd;
    event.xclient.message_type = XInternAtom(d, "WM_PROTOCOLS", False);
    event.xclient.format = 32;
    event.xclient.data.l[0] = XInternAtom(d, "WM_DELETE_WINDOW", False);
    event.xclient.data.l[1] = CurrentTime;
    XSendEvent(d, (Window)hwnd, False, NoEventMask, &event);
    XFlush(d);
    return 1;
}

/* Stand-in for user32's mouse_event on X11, which Mono reaches through HMI.exe.config's dllmap.
   The event editor fakes a right click (right button down and up, at the pointer) when its API
   button is pressed with the left one, so that the button's own menu opens; here the XTest
   extension of the X server fakes the same two button events. libX11 and libXtst are loaded when
   called, so building needs no X headers. */
#include <dlfcn.h>

#define MOUSEEVENTF_RIGHTDOWN 0x0008
#define MOUSEEVENTF_RIGHTUP 0x0010

void mouse_event(unsigned int flags, unsigned int dx, unsigned int dy, unsigned int data, unsigned long extra)
{
    void *x11 = dlopen("libX11.so.6", RTLD_LAZY);
    void *xtst = dlopen("libXtst.so.6", RTLD_LAZY);
    if (x11 && xtst)
    {
        void *(*open_display)(const char *) = (void *(*)(const char *))dlsym(x11, "XOpenDisplay");
        int (*flush)(void *) = (int (*)(void *))dlsym(x11, "XFlush");
        int (*close_display)(void *) = (int (*)(void *))dlsym(x11, "XCloseDisplay");
        int (*fake_button)(void *, unsigned int, int, unsigned long) =
            (int (*)(void *, unsigned int, int, unsigned long))dlsym(xtst, "XTestFakeButtonEvent");
        void *display = open_display(0);
        if (display)
        {
            /* Button 3 is the right button; delay 0 is the X server's CurrentTime. */
            if (flags & MOUSEEVENTF_RIGHTDOWN)
                fake_button(display, 3, 1, 0);
            if (flags & MOUSEEVENTF_RIGHTUP)
                fake_button(display, 3, 0, 0);
            flush(display);
            close_display(display);
        }
    }
    if (xtst)
        dlclose(xtst);
    if (x11)
        dlclose(x11);
}

/*
 * Stand-in for Windows' user32.dll on X11 (Xlib), built as libuser32.so so that Mono's
 * [DllImport("user32.dll")] finds it. It holds the functions the program declares:
 * RegisterHotKey / UnregisterHotKey grab the key on the root window and a thread posts
 * WM_HOTKEY to the window as Mono's Windows Forms posts its own messages (a ClientMessage of
 * type _SWF_PostMessageAtom); GetForegroundWindow / SetForegroundWindow use the window
 * manager's _NET_ACTIVE_WINDOW; GetWindowThreadProcessId asks the X-Resource extension.
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/keysym.h>
#include <X11/extensions/XRes.h>
#include <pthread.h>
#include <sys/select.h>
#include <stdint.h>

#define WM_HOTKEY 0x0312
#define MAX_HOTKEYS 64

typedef struct { Window hwnd; int id; unsigned int modifiers, vk; KeyCode keycode; unsigned int mask; } HotKey;

static Display *display;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static HotKey hotkeys[MAX_HOTKEYS];
static int hotkeyCount, grabFailed;
static int (*previousErrorHandler)(Display *, XErrorEvent *);

static int ErrorHandler(Display *d, XErrorEvent *e)
{
    if (d == display) { grabFailed = 1; return 0; }
    return previousErrorHandler ? previousErrorHandler(d, e) : 0;
}

/* Windows virtual-key code to X keysym, for the keys the program offers */
static KeySym ToKeySym(unsigned int vk)
{
    if (vk >= 'A' && vk <= 'Z') return XK_a + (vk - 'A');
    if (vk >= '0' && vk <= '9') return XK_0 + (vk - '0');
    if (vk >= 0x60 && vk <= 0x69) return XK_KP_0 + (vk - 0x60);
    if (vk >= 0x70 && vk <= 0x7B) return XK_F1 + (vk - 0x70);
    switch (vk)
    {
        case 0x6A: return XK_KP_Multiply;
        case 0x6B: return XK_KP_Add;
        case 0x6D: return XK_KP_Subtract;
        case 0x6E: return XK_KP_Decimal;
        case 0x6F: return XK_KP_Divide;
        case 0x2D: return XK_Insert;
        case 0x2E: return XK_Delete;
        case 0x24: return XK_Home;
        case 0x23: return XK_End;
        case 0x21: return XK_Prior;
        case 0x22: return XK_Next;
        case 0x20: return XK_space;
        case 0x09: return XK_Tab;
        case 0x0D: return XK_Return;
        case 0x1B: return XK_Escape;
        case 0x2C: return XK_Print;
        case 0x13: return XK_Pause;
    }
    return NoSymbol;
}

/* Windows modifier flags (Alt 1, Control 2, Shift 4) to X modifier masks */
static unsigned int ToMask(unsigned int modifiers)
{
    return (modifiers & 1 ? Mod1Mask : 0) | (modifiers & 2 ? ControlMask : 0) | (modifiers & 4 ? ShiftMask : 0);
}

/* Grabs or ungrabs the key, also with NumLock (Mod2) and CapsLock on; true where the X server took it */
static int Grab(HotKey *hotkey, int grab)
{
    static const unsigned int extra[] = { 0, Mod2Mask, LockMask, Mod2Mask | LockMask };
    Window root = DefaultRootWindow(display);
    grabFailed = 0;
    for (int i = 0; i < 4; i++)
    {
        if (grab) XGrabKey(display, hotkey->keycode, hotkey->mask | extra[i], root, False, GrabModeAsync, GrabModeAsync);
        else XUngrabKey(display, hotkey->keycode, hotkey->mask | extra[i], root);
    }
    XSync(display, False);
    return !grabFailed;
}

/* Posts WM_HOTKEY to the window that registered the pressed key */
static void PostHotKey(XKeyEvent *key)
{
    unsigned int mask = key->state & (ShiftMask | ControlMask | Mod1Mask);
    for (int i = 0; i < hotkeyCount; i++)
    {
        HotKey *hotkey = &hotkeys[i];
        if (hotkey->keycode != key->keycode || hotkey->mask != mask) continue;
        XEvent message = { 0 };
        message.xclient.type = ClientMessage;
        message.xclient.window = hotkey->hwnd;
        message.xclient.message_type = XInternAtom(display, "_SWF_PostMessageAtom", False);
        message.xclient.format = 32;
        message.xclient.data.l[0] = hotkey->hwnd;
        message.xclient.data.l[1] = WM_HOTKEY;
        message.xclient.data.l[2] = hotkey->id;
        message.xclient.data.l[3] = (hotkey->vk << 16) | hotkey->modifiers;
        XSendEvent(display, hotkey->hwnd, False, NoEventMask, &message);
        XFlush(display);
    }
}

/* Reads the key presses of the grabs */
static void *Listen(void *unused)
{
    int fd = ConnectionNumber(display);
    for (;;)
    {
        pthread_mutex_lock(&lock);
        while (XPending(display))
        {
            XEvent event;
            XNextEvent(display, &event);
            if (event.type == KeyPress) PostHotKey(&event.xkey);
        }
        pthread_mutex_unlock(&lock);
        fd_set read;
        FD_ZERO(&read);
        FD_SET(fd, &read);
        struct timeval wait = { 0, 50000 };
        select(fd + 1, &read, NULL, NULL, &wait);
    }
    return NULL;
}

static void OpenOnce(void)
{
    display = XOpenDisplay(NULL);
    if (!display) return;
    previousErrorHandler = XSetErrorHandler(ErrorHandler);
    pthread_t thread;
    pthread_create(&thread, NULL, Listen, NULL);
}

/* Opens this library's own connection to the X server, and starts the listener, once */
static int Open(void)
{
    static pthread_once_t once = PTHREAD_ONCE_INIT;
    pthread_once(&once, OpenOnce);
    return display != NULL;
}

static HotKey *Find(Window hwnd, int id)
{
    for (int i = 0; i < hotkeyCount; i++)
        if (hotkeys[i].hwnd == hwnd && hotkeys[i].id == id) return &hotkeys[i];
    return NULL;
}

int RegisterHotKey(intptr_t hwnd, int id, unsigned int modifiers, unsigned int vk)
{
    if (!Open()) return 0;
    KeySym keysym = ToKeySym(vk);
    if (keysym == NoSymbol) return 0;
    pthread_mutex_lock(&lock);
    HotKey hotkey = { (Window)hwnd, id, modifiers, vk, XKeysymToKeycode(display, keysym), ToMask(modifiers) };
    int result = hotkeyCount < MAX_HOTKEYS && !Find(hotkey.hwnd, id);
    /* as on Windows, a key can be registered only once */
    for (int i = 0; result && i < hotkeyCount; i++)
        if (hotkeys[i].keycode == hotkey.keycode && hotkeys[i].mask == hotkey.mask) result = 0;
    if (result && Grab(&hotkey, 1)) hotkeys[hotkeyCount++] = hotkey;
    else { if (result) Grab(&hotkey, 0); result = 0; }
    pthread_mutex_unlock(&lock);
    return result;
}

int UnregisterHotKey(intptr_t hwnd, int id)
{
    if (!Open()) return 0;
    pthread_mutex_lock(&lock);
    HotKey *hotkey = Find((Window)hwnd, id);
    if (hotkey)
    {
        Grab(hotkey, 0);
        *hotkey = hotkeys[--hotkeyCount];
    }
    pthread_mutex_unlock(&lock);
    return hotkey != NULL;
}

/*
 * Mono's Windows Forms gives a form two X windows: the top-level one that the window manager
 * knows, and one child of it whose id is the form's Handle. The program sees the Handle, as it
 * sees the top-level HWND on Windows.
 */
intptr_t GetForegroundWindow(void)
{
    if (!Open()) return 0;
    Atom type;
    int format;
    unsigned long count, after;
    unsigned char *data = NULL;
    Window window = 0, root, parent, *children = NULL;
    unsigned int childCount;
    pthread_mutex_lock(&lock);
    if (XGetWindowProperty(display, DefaultRootWindow(display), XInternAtom(display, "_NET_ACTIVE_WINDOW", False),
                           0, 1, False, XA_WINDOW, &type, &format, &count, &after, &data) == Success && data)
    {
        if (count == 1) window = *(Window *)data;
        XFree(data);
    }
    if (window && XQueryTree(display, window, &root, &parent, &children, &childCount))
    {
        if (childCount == 1) window = children[0];
        if (children) XFree(children);
    }
    pthread_mutex_unlock(&lock);
    return (intptr_t)window;
}

int SetForegroundWindow(intptr_t hwnd)
{
    if (!Open()) return 0;
    XEvent message = { 0 };
    message.xclient.type = ClientMessage;
    message.xclient.format = 32;
    message.xclient.data.l[0] = 2;
    message.xclient.data.l[1] = CurrentTime;
    pthread_mutex_lock(&lock);
    /* from a form's Handle up to the top-level window that the window manager knows */
    Window window = (Window)hwnd, root, parent, *children = NULL;
    unsigned int childCount;
    Atom wmState = XInternAtom(display, "WM_STATE", False);
    for (;;)
    {
        int propertyCount = 0, managed = 0;
        Atom *properties = XListProperties(display, window, &propertyCount);
        for (int i = 0; i < propertyCount; i++) managed |= properties[i] == wmState;
        if (properties) XFree(properties);
        if (managed || !XQueryTree(display, window, &root, &parent, &children, &childCount)) break;
        if (children) XFree(children);
        if (parent == root) break;
        window = parent;
    }
    message.xclient.window = window;
    message.xclient.message_type = XInternAtom(display, "_NET_ACTIVE_WINDOW", False);
    XSendEvent(display, DefaultRootWindow(display), False, SubstructureRedirectMask | SubstructureNotifyMask, &message);
    XFlush(display);
    pthread_mutex_unlock(&lock);
    return 1;
}

/* The process that owns the window, from the X-Resource extension; returns it as the thread too */
unsigned int GetWindowThreadProcessId(intptr_t hwnd, unsigned int *processId)
{
    unsigned int pid = 0;
    if (!Open()) return 0;
    XResClientIdSpec spec = { (XID)hwnd, XRES_CLIENT_ID_PID_MASK };
    long count = 0;
    XResClientIdValue *values = NULL;
    pthread_mutex_lock(&lock);
    if (XResQueryClientIds(display, 1, &spec, &count, &values) == Success)
    {
        for (long i = 0; i < count && !pid; i++)
            if (XResGetClientPid(&values[i]) > 0) pid = XResGetClientPid(&values[i]);
        XResClientIdsDestroy(count, values);
    }
    pthread_mutex_unlock(&lock);
    if (processId) *processId = pid;
    return pid;
}

/*
 * STAND-IN: the few functions of Windows' user32.dll that the program imports, done on X11.
 * Built by `dotnet build` into the program's folder as libuser32.so, which is where Mono looks
 * for DllImport("user32.dll").
 *  - RegisterHotKey / UnregisterHotKey grab and ungrab the key on the root window.
 *  - SetClipboardViewer / ChangeClipboardChain watch the owner of the CLIPBOARD selection.
 *    One copy may set the owner several times (a Mono program sets it once per format), so
 *    owner changes that come less than CLIPBOARD_QUIET_MS apart give one WM_DRAWCLIPBOARD,
 *    posted once they have stopped for that long, as Windows sends one per change of content.
 *    Keys let go while a hot-key holds the keyboard go on to the focused window.
 *  - One thread reads this library's own X connection and hands WM_HOTKEY and WM_DRAWCLIPBOARD
 *    to the window handle as Mono's X11 driver takes a posted message: a ClientMessage of type
 *    _SWF_PostMessageAtom with data.l = { hwnd, message, wParam, lParam }. SendMessage forwards
 *    a message the same way (it does not wait for it).
 */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <X11/extensions/Xfixes.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <time.h>

#define WM_DRAWCLIPBOARD 0x0308
#define WM_HOTKEY 0x0312
#define MAX_HOTKEYS 64
#define CLIPBOARD_QUIET_MS 200

typedef struct {
	int used;
	intptr_t hwnd;
	int id;
	unsigned int vk, mods;
	KeyCode code;
	unsigned int xmods;
} HotKey;

static pthread_mutex_t mtx = PTHREAD_MUTEX_INITIALIZER;
static Display *dpy;
static Window root;
static Atom atomPost, atomClipboard;
static int nFixesEvent, nFixesError;
static HotKey hotkeys[MAX_HOTKEYS];
static intptr_t viewer;
static int bXError;
static long long nClipboardDue; /* when to post WM_DRAWCLIPBOARD, in NowMs(); 0: none pending */
static XErrorHandler prevHandler;

/* Lock and Num Lock must not stop a hot-key, so each grab is made with and without them. */
static const unsigned int ignored[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };

static int OnXError(Display *d, XErrorEvent *e)
{
	if (d != dpy)
		return prevHandler ? prevHandler(d, e) : 0;
	bXError = 1;
	return 0;
}

static void Post(intptr_t hwnd, long msg, long wParam, long lParam)
{
	XEvent ev = { 0 };
	ev.xclient.type = ClientMessage;
	ev.xclient.window = (Window)hwnd;
	ev.xclient.message_type = atomPost;
	ev.xclient.format = 32;
	ev.xclient.data.l[0] = (long)hwnd;
	ev.xclient.data.l[1] = msg;
	ev.xclient.data.l[2] = wParam;
	ev.xclient.data.l[3] = lParam;
	XSendEvent(dpy, (Window)hwnd, False, 0, &ev);
	XFlush(dpy);
}

static long long NowMs(void)
{
	struct timespec t;
	clock_gettime(CLOCK_MONOTONIC, &t);
	return t.tv_sec * 1000LL + t.tv_nsec / 1000000;
}

static void *EventThread(void *arg)
{
	struct pollfd pfd = { ConnectionNumber(dpy), POLLIN, 0 };
	(void)arg;
	for (;;) {
		pthread_mutex_lock(&mtx);
		while (XPending(dpy)) {
			XEvent ev;
			XNextEvent(dpy, &ev);
			if (ev.type == KeyPress) {
				unsigned int state = ev.xkey.state & (ShiftMask | ControlMask | Mod1Mask | Mod4Mask);
				for (int i = 0; i < MAX_HOTKEYS; i++) {
					HotKey *h = &hotkeys[i];
					if (h->used && h->code == ev.xkey.keycode && h->xmods == state)
						Post(h->hwnd, WM_HOTKEY, h->id, (long)(h->vk << 16 | h->mods));
				}
			} else if (ev.type == KeyRelease) {
				/* Keys let go while a hot-key holds the keyboard (its modifiers, most often) are
				   handed on to the focused window, which saw them pressed. */
				Window focus;
				int revert, bHotKey = 0;
				for (int i = 0; i < MAX_HOTKEYS; i++)
					bHotKey |= (hotkeys[i].used && hotkeys[i].code == ev.xkey.keycode);
				XGetInputFocus(dpy, &focus, &revert);
				if (!bHotKey && focus != None && focus != PointerRoot) {
					ev.xkey.window = focus;
					XSendEvent(dpy, focus, False, KeyReleaseMask, &ev);
					XFlush(dpy);
				}
			} else if (ev.type == nFixesEvent + XFixesSelectionNotify && viewer) {
				nClipboardDue = NowMs() + CLIPBOARD_QUIET_MS;
			}
		}
		if (nClipboardDue && NowMs() >= nClipboardDue) {
			nClipboardDue = 0;
			if (viewer)
				Post(viewer, WM_DRAWCLIPBOARD, 0, 0);
		}
		pthread_mutex_unlock(&mtx);
		poll(&pfd, 1, 100);
	}
	return NULL;
}

/* Opens this library's own connection on first use; called with the mutex held. */
static int Init(void)
{
	pthread_t thread;
	if (dpy)
		return 1;
	dpy = XOpenDisplay(NULL);
	if (!dpy)
		return 0;
	root = DefaultRootWindow(dpy);
	atomPost = XInternAtom(dpy, "_SWF_PostMessageAtom", False);
	atomClipboard = XInternAtom(dpy, "CLIPBOARD", False);
	XFixesQueryExtension(dpy, &nFixesEvent, &nFixesError);
	prevHandler = XSetErrorHandler(OnXError);
	pthread_create(&thread, NULL, EventThread, NULL);
	pthread_detach(thread);
	return 1;
}

/* Windows virtual-key codes of the keys the settings use, as X keysyms; 0 when unknown. */
static KeySym VkToKeySym(unsigned int vk)
{
	if (vk >= 'A' && vk <= 'Z')
		return XK_a + (vk - 'A');
	if (vk >= '0' && vk <= '9')
		return XK_0 + (vk - '0');
	if (vk >= 0x60 && vk <= 0x69) /* NumPad0..9 */
		return XK_KP_0 + (vk - 0x60);
	if (vk >= 0x70 && vk <= 0x87) /* F1..F24 */
		return XK_F1 + (vk - 0x70);
	return 0;
}

static unsigned int ModsToX(unsigned int mods)
{
	return ((mods & 1) ? Mod1Mask : 0) | ((mods & 2) ? ControlMask : 0)
		| ((mods & 4) ? ShiftMask : 0) | ((mods & 8) ? Mod4Mask : 0);
}

static void Ungrab(HotKey *h)
{
	for (int j = 0; j < 4; j++)
		XUngrabKey(dpy, h->code, h->xmods | ignored[j], root);
}

int RegisterHotKey(intptr_t hwnd, int id, unsigned int mods, unsigned int vk)
{
	int ret = 0;
	KeySym sym = VkToKeySym(vk);
	mods &= 0xF;
	pthread_mutex_lock(&mtx);
	if (sym && Init()) {
		HotKey *free = NULL;
		ret = 1;
		for (int i = 0; i < MAX_HOTKEYS; i++) {
			if (hotkeys[i].used && hotkeys[i].vk == vk && hotkeys[i].mods == mods)
				ret = 0; /* already registered */
			if (!hotkeys[i].used && !free)
				free = &hotkeys[i];
		}
		KeyCode code = XKeysymToKeycode(dpy, sym);
		if (ret && free && code) {
			HotKey h = { 1, hwnd, id, vk, mods, code, ModsToX(mods) };
			bXError = 0;
			for (int j = 0; j < 4; j++)
				XGrabKey(dpy, code, h.xmods | ignored[j], root, False, GrabModeAsync, GrabModeAsync);
			XSync(dpy, False);
			if (bXError) { /* another client holds the key */
				Ungrab(&h);
				XFlush(dpy);
				ret = 0;
			} else {
				*free = h;
			}
		} else {
			ret = 0;
		}
	}
	pthread_mutex_unlock(&mtx);
	return ret;
}

int UnregisterHotKey(intptr_t hwnd, int id)
{
	int ret = 0;
	pthread_mutex_lock(&mtx);
	for (int i = 0; dpy && i < MAX_HOTKEYS; i++) {
		HotKey *h = &hotkeys[i];
		if (h->used && h->hwnd == hwnd && h->id == id) {
			Ungrab(h);
			XFlush(dpy);
			h->used = 0;
			ret = 1;
		}
	}
	pthread_mutex_unlock(&mtx);
	return ret;
}

intptr_t SetClipboardViewer(intptr_t hwnd)
{
	intptr_t prev;
	pthread_mutex_lock(&mtx);
	prev = viewer;
	if (Init()) {
		viewer = hwnd;
		XFixesSelectSelectionInput(dpy, root, atomClipboard, XFixesSetSelectionOwnerNotifyMask);
		XFlush(dpy);
	}
	pthread_mutex_unlock(&mtx);
	return prev;
}

int ChangeClipboardChain(intptr_t hwndRemove, intptr_t hwndNext)
{
	pthread_mutex_lock(&mtx);
	if (viewer == hwndRemove) {
		viewer = hwndNext;
		if (!viewer && dpy) {
			XFixesSelectSelectionInput(dpy, root, atomClipboard, 0);
			XFlush(dpy);
		}
	}
	pthread_mutex_unlock(&mtx);
	return 1;
}

int SendMessage(intptr_t hwnd, int msg, intptr_t wParam, intptr_t lParam)
{
	pthread_mutex_lock(&mtx);
	if (hwnd && dpy)
		Post(hwnd, msg, (long)wParam, (long)lParam);
	pthread_mutex_unlock(&mtx);
	return 0;
}

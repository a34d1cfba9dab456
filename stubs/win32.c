/*
 * Stand-in for the Windows calls that Desktopflash makes through DllImport (kernel32.dll,
 * user32.dll, winmm.dll), so that the program runs under Mono on X11. Only the functions the
 * program calls are here. Desktopflash.exe.config maps the three DLL names to this library.
 *
 * Atoms:   one table for all of the user's processes, kept in a file under /tmp.
 * Windows: answered for X window ids on the program's display, over a connection of our own.
 * Hooks:   one thread polls the X pointer and keyboard and calls the hook procedures.
 * Volume:  one wave-out level for the whole machine, kept in a file under /tmp.
 */
#include <X11/Xlib.h>
#include <X11/XKBlib.h>
#include <ctype.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/file.h>
#include <unistd.h>

/* ---- atoms: line n of the file holds the name of atom 0xC000 + n, empty once deleted ---- */

#define MAX_ATOMS 256
static char atom_names[MAX_ATOMS][256];

static FILE *open_atoms(int *count)
{
	char path[64];
	snprintf(path, sizeof path, "/tmp/win32-atoms-%d", (int)getuid());
	FILE *f = fopen(path, "a+");
	if (!f)
		return NULL;
	flock(fileno(f), LOCK_EX);
	rewind(f);
	*count = 0;
	while (*count < MAX_ATOMS && fgets(atom_names[*count], sizeof atom_names[0], f))
		atom_names[*count][strcspn(atom_names[*count], "\n")] = 0, ++*count;
	return f;
}

static void close_atoms(FILE *f, int count, int changed)
{
	if (changed) {
		ftruncate(fileno(f), 0);
		for (int i = 0; i < count; i++)
			fprintf(f, "%s\n", atom_names[i]);
	}
	fclose(f);
}

static int find_atom(const char *name, int count)
{
	for (int i = 0; i < count; i++)
		if (atom_names[i][0] && strcasecmp(atom_names[i], name) == 0)
			return i;
	return -1;
}

unsigned short GlobalFindAtom(const char *name)
{
	int count, i;
	FILE *f = open_atoms(&count);
	if (!f)
		return 0;
	i = find_atom(name, count);
	close_atoms(f, count, 0);
	return i < 0 ? 0 : 0xC000 + i;
}

unsigned short GlobalAddAtom(const char *name)
{
	int count, i;
	FILE *f = open_atoms(&count);
	if (!f)
		return 0;
	i = find_atom(name, count);
	if (i < 0) {
		for (i = 0; i < count && atom_names[i][0]; i++)
			;
		if (i == MAX_ATOMS) {
			close_atoms(f, count, 0);
			return 0;
		}
		snprintf(atom_names[i], sizeof atom_names[0], "%s", name);
		if (i == count)
			count++;
	}
	close_atoms(f, count, 1);
	return 0xC000 + i;
}

unsigned short GlobalDeleteAtom(unsigned short atom)
{
	int count, i = atom - 0xC000;
	FILE *f = open_atoms(&count);
	if (!f)
		return atom;
	if (i >= 0 && i < count)
		atom_names[i][0] = 0;
	close_atoms(f, count, 1);
	return 0;
}

/* ---- windows ---- */

static Display *display;
static int x_failed;

static int ignore_error(Display *d, XErrorEvent *e)
{
	x_failed = 1;
	return 0;
}

/* Opens our connection once, and swaps in an error handler that only notes a failure. */
static XErrorHandler x_begin(void)
{
	if (!display)
		display = XOpenDisplay(NULL);
	x_failed = 0;
	return display ? XSetErrorHandler(ignore_error) : NULL;
}

/* Waits for the replies, so that errors are noted, and puts the program's handler back. */
static int x_end(XErrorHandler previous)
{
	XSync(display, False);
	XSetErrorHandler(previous);
	return !x_failed;
}

static int get_attributes(intptr_t hwnd, XWindowAttributes *attributes)
{
	XErrorHandler previous = x_begin();
	if (!display)
		return 0;
	Status ok = XGetWindowAttributes(display, (Window)hwnd, attributes);
	return x_end(previous) && ok;
}

int IsWindow(intptr_t hwnd)
{
	XWindowAttributes a;
	return get_attributes(hwnd, &a);
}

int IsWindowVisible(intptr_t hwnd)
{
	XWindowAttributes a;
	return get_attributes(hwnd, &a) && a.map_state == IsViewable;
}

/* Fills a System.Drawing.Rectangle: x, y, width, height. */
int GetClientRect(intptr_t hwnd, int *rect)
{
	XWindowAttributes a;
	if (!get_attributes(hwnd, &a))
		return 0;
	rect[0] = rect[1] = 0;
	rect[2] = a.width;
	rect[3] = a.height;
	return 1;
}

/* Moves the child's top-level window (the ancestor right below the root) into the new parent. */
intptr_t SetParent(intptr_t child, intptr_t parent)
{
	Window window = (Window)child, root, up = 0, *children;
	unsigned int n;
	XErrorHandler previous = x_begin();
	if (!display)
		return 0;
	while (XQueryTree(display, window, &root, &up, &children, &n)) {
		if (children)
			XFree(children);
		if (up == root)
			break;
		window = up;
	}
	XReparentWindow(display, window, (Window)parent, 0, 0);
	return x_end(previous) ? (intptr_t)up : 0;
}

/* ---- hooks ---- */

#define WH_KEYBOARD 2
#define WH_MOUSE 7

typedef int (*HookProc)(int code, intptr_t wParam, intptr_t lParam);

/* The layout the program reads: pt.x, pt.y, hwnd, hit-test code, extra info. */
struct MouseHookStruct { int x, y, hwnd, hitTest, extraInfo; };

static HookProc volatile mouse_proc, keyboard_proc;
static int watching;
static pthread_mutex_t hook_lock = PTHREAD_MUTEX_INITIALIZER;

static void call_mouse(intptr_t message, int x, int y)
{
	struct MouseHookStruct info = { x, y, 0, 1, 0 };
	HookProc proc = mouse_proc;
	if (proc)
		proc(0, message, (intptr_t)&info);
}

static void *watch_input(void *unused)
{
	Display *d = XOpenDisplay(NULL);
	Window root, child;
	int x, y, last_x = -1, last_y = -1, wx, wy;
	unsigned int mask, last_mask = 0;
	char keys[32], last_keys[32];

	if (d) {
		XQueryKeymap(d, last_keys);
		while (mouse_proc || keyboard_proc) {
			XQueryPointer(d, DefaultRootWindow(d), &root, &child, &x, &y, &wx, &wy, &mask);
			if (x != last_x || y != last_y)
				call_mouse(0x200, x, y);
			if (mask & ~last_mask & Button1Mask)
				call_mouse(0x201, x, y);
			if (mask & ~last_mask & Button3Mask)
				call_mouse(0x204, x, y);
			if (mask & ~last_mask & Button2Mask)
				call_mouse(0x207, x, y);
			last_x = x, last_y = y, last_mask = mask;

			XQueryKeymap(d, keys);
			for (int code = 8; code < 256; code++) {
				int down = keys[code / 8] & (1 << (code % 8));
				HookProc proc = keyboard_proc;
				if (down && !(last_keys[code / 8] & (1 << (code % 8))) && proc) {
					/* Latin-1 keysyms and the low byte of Escape, Return, Tab and Backspace
					 * are the virtual-key codes; letters take their capitals. */
					KeySym sym = XkbKeycodeToKeysym(d, code, 0, 0);
					proc(0, toupper((int)(sym & 0xFF)), 1);
				}
			}
			memcpy(last_keys, keys, sizeof keys);
			usleep(20000);
		}
		XCloseDisplay(d);
	}
	pthread_mutex_lock(&hook_lock);
	watching = 0;
	pthread_mutex_unlock(&hook_lock);
	return NULL;
}

int SetWindowsHookEx(int idHook, HookProc proc, intptr_t instance, int threadId)
{
	pthread_t thread;
	if (idHook == WH_MOUSE)
		mouse_proc = proc;
	else if (idHook == WH_KEYBOARD)
		keyboard_proc = proc;
	else
		return 0;
	pthread_mutex_lock(&hook_lock);
	if (!watching && pthread_create(&thread, NULL, watch_input, NULL) == 0)
		watching = 1, pthread_detach(thread);
	pthread_mutex_unlock(&hook_lock);
	return idHook;
}

int UnhookWindowsHookEx(int hook)
{
	if (hook == WH_MOUSE)
		mouse_proc = NULL;
	else if (hook == WH_KEYBOARD)
		keyboard_proc = NULL;
	else
		return 0;
	return 1;
}

int CallNextHookEx(int hook, int code, intptr_t wParam, intptr_t lParam)
{
	return 0;
}

/* ---- volume: both channels in one value, full volume until one is set ---- */

#define VOLUME_FILE "/tmp/win32-wave-volume"

unsigned int waveOutGetVolume(intptr_t device, unsigned int *volume)
{
	FILE *f = fopen(VOLUME_FILE, "r");
	*volume = 0xFFFFFFFF;
	if (f) {
		fscanf(f, "%u", volume);
		fclose(f);
	}
	return 0;
}

unsigned int waveOutSetVolume(intptr_t device, unsigned int volume)
{
	FILE *f = fopen(VOLUME_FILE, "w");
	if (!f)
		return 1;
	fprintf(f, "%u\n", volume);
	fclose(f);
	return 0;
}

/*
 * Stand-in for the Windows DLLs that RensaTor P/Invokes (hid.dll, setupapi.dll, kernel32.dll
 * CreateFile, user32.dll and advapi32.dll), so that the program runs under Mono on Linux.
 * RensaTor.exe.config maps those DLL names to this library (libdugswin32.so) with <dllmap>.
 *
 * It exposes one simulated DUGS HID device (VID 0x265B, PID 1) while the device simulator
 * (stubs/device-simulator/dugs_device.py) is running. The simulator writes its pty slave path
 * and pid into a known file: $DUGS_SIMULATOR_FILE, default /tmp/dugs-device-simulator.pty.
 * CreateFile opens that pty through Mono's own System.IO.MonoIO.Open (Mono's FileStream refuses
 * a raw fd), and RegisterDeviceNotification starts a thread that posts WM_DEVICECHANGE to the
 * window through System.Windows.Forms.XplatUI.PostMessage when the simulator comes or goes.
 * The registry functions only report "not found", so the program falls back.
 *
 * Build: gcc -shared -fPIC -O2 -o libdugswin32.so win32.c -ldl -lpthread
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <pthread.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/types.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

typedef int BOOL;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

/* The real HID interface class GUID, 4D1E55B2-F16F-11CF-88CB-001111000030. */
static const GUID hid_guid = { 0x4D1E55B2, 0xF16F, 0x11CF,
                               { 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30 } };

#define DEVICE_PATH_PREFIX "\\\\?\\hid#vid_265b&pid_0001#"
#define WM_DEVICECHANGE 0x219
#define DBT_DEVICEARRIVAL 0x8000
#define DBT_DEVICEREMOVECOMPLETE 0x8004
#define HWND_BROADCAST ((intptr_t)0xffff)
#define INVALID_HANDLE ((intptr_t)-1)
#define MAX_WINDOWS 8
#define MAX_HANDLES 32

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* ---- the simulator's known file ---------------------------------------------------------- */

static const char *known_file(void)
{
    const char *f = getenv("DUGS_SIMULATOR_FILE");
    return (f && *f) ? f : "/tmp/dugs-device-simulator.pty";
}

/* Fills pty with the simulator's pty slave path and returns 1 when the simulator is running:
 * the known file holds "<path>\n<pid>\n", the path exists and the pid (if given) is alive.
 * The pid goes to *pid_out when that is not NULL. */
static int simulator_pty_pid(char *pty, size_t size, long *pid_out)
{
    char buf[512];
    FILE *f = fopen(known_file(), "r");
    if (!f)
        return 0;
    size_t n = fread(buf, 1, sizeof buf - 1, f);
    fclose(f);
    buf[n] = 0;
    char *nl = strchr(buf, '\n');
    long pid = 0;
    if (nl) {
        *nl = 0;
        pid = strtol(nl + 1, NULL, 10);
    }
    struct stat st;
    if (!buf[0] || strlen(buf) >= size || stat(buf, &st) != 0)
        return 0;
    if (pid > 0 && kill((pid_t)pid, 0) != 0 && errno != EPERM)
        return 0;
    strcpy(pty, buf);
    if (pid_out)
        *pid_out = pid;
    return 1;
}

static int simulator_pty(char *pty, size_t size)
{
    return simulator_pty_pid(pty, size, NULL);
}

/* ---- Mono embedding API, looked up in the running mono process ----------------------------- */

static struct {
    int ready;
    void *(*get_corlib)(void);
    void *(*image_loaded)(const char *);
    void *(*class_from_name)(void *, const char *, const char *);
    void *(*class_get_methods)(void *, void **);
    void *(*class_get_method_from_name)(void *, const char *, int);
    const char *(*method_get_name)(void *);
    char *(*method_full_name)(void *, int);
    void (*free_)(void *);
    void *(*domain_get)(void);
    void *(*get_root_domain)(void);
    void *(*thread_attach)(void *);
    void (*thread_detach)(void *);
    void *(*string_new)(void *, const char *);
    void *(*runtime_invoke)(void *, void *, void **, void **);
    void *(*object_unbox)(void *);
    void *(*enter_gc_unsafe)(void **);
    void (*exit_gc_unsafe)(void *, void **);
    void *monoio_open;      /* System.IO.MonoIO.Open(string, FileMode, FileAccess, FileShare, FileOptions, out MonoIOError) */
    void *xplat_post;       /* System.Windows.Forms.XplatUI.PostMessage(IntPtr, Msg, IntPtr, IntPtr) */
} mono;

#define LOOKUP(field, name) if (!(*(void **)&mono.field = dlsym(RTLD_DEFAULT, name))) { \
        fprintf(stderr, "dugswin32: %s not found in the process\n", name); return 0; }

static int mono_init(void)
{
    if (mono.ready)
        return 1;
    LOOKUP(get_corlib, "mono_get_corlib");
    LOOKUP(image_loaded, "mono_image_loaded");
    LOOKUP(class_from_name, "mono_class_from_name");
    LOOKUP(class_get_methods, "mono_class_get_methods");
    LOOKUP(class_get_method_from_name, "mono_class_get_method_from_name");
    LOOKUP(method_get_name, "mono_method_get_name");
    LOOKUP(method_full_name, "mono_method_full_name");
    LOOKUP(free_, "mono_free");
    LOOKUP(domain_get, "mono_domain_get");
    LOOKUP(get_root_domain, "mono_get_root_domain");
    LOOKUP(thread_attach, "mono_thread_attach");
    LOOKUP(thread_detach, "mono_thread_detach");
    LOOKUP(string_new, "mono_string_new");
    LOOKUP(runtime_invoke, "mono_runtime_invoke");
    LOOKUP(object_unbox, "mono_object_unbox");
    LOOKUP(enter_gc_unsafe, "mono_threads_enter_gc_unsafe_region");
    LOOKUP(exit_gc_unsafe, "mono_threads_exit_gc_unsafe_region");
    mono.ready = 1;
    return 1;
}

/* MonoIO has two Open methods with six parameters; take the one whose first is a string. */
static void *find_monoio_open(void)
{
    if (mono.monoio_open)
        return mono.monoio_open;
    void *klass = mono.class_from_name(mono.get_corlib(), "System.IO", "MonoIO");
    void *iter = NULL, *m;
    while (klass && (m = mono.class_get_methods(klass, &iter))) {
        if (strcmp(mono.method_get_name(m), "Open") != 0)
            continue;
        char *name = mono.method_full_name(m, 1);
        int match = name && strstr(name, "Open (string,") != NULL;
        mono.free_(name);
        if (match)
            return mono.monoio_open = m;
    }
    fprintf(stderr, "dugswin32: System.IO.MonoIO.Open(string, ...) not found\n");
    return NULL;
}

static void *find_xplat_post(void)
{
    if (mono.xplat_post)
        return mono.xplat_post;
    void *image = mono.image_loaded("System.Windows.Forms");
    void *klass = image ? mono.class_from_name(image, "System.Windows.Forms", "XplatUI") : NULL;
    mono.xplat_post = klass ? mono.class_get_method_from_name(klass, "PostMessage", 4) : NULL;
    if (!mono.xplat_post)
        fprintf(stderr, "dugswin32: System.Windows.Forms.XplatUI.PostMessage not found\n");
    return mono.xplat_post;
}

/* ---- hid.dll ------------------------------------------------------------------------------- */

typedef struct { int32_t Size; uint16_t VendorID, ProductID, VersionNumber; } HIDD_ATTRIBUTES;

/* Handles that CreateFile opened on the simulator's pty, for HidD_GetAttributes. */
static intptr_t device_handles[MAX_HANDLES];
static int next_handle_slot;

EXPORT void HidD_GetHidGuid(GUID *guid)
{
    if (guid)
        *guid = hid_guid;
}

EXPORT BOOL HidD_GetAttributes(intptr_t handle, HIDD_ATTRIBUTES *attributes)
{
    int found = 0;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_HANDLES; i++)
        if (handle != INVALID_HANDLE && device_handles[i] == handle)
            found = 1;
    pthread_mutex_unlock(&lock);
    if (!found || !attributes)
        return 0;
    attributes->VendorID = 0x265B;
    attributes->ProductID = 1;
    attributes->VersionNumber = 1;
    return 1;
}

/* ---- setupapi.dll -------------------------------------------------------------------------- */

typedef struct { int32_t cbSize; GUID InterfaceClassGuid; int32_t Flags; intptr_t Reserved; } SP_DEVICE_INTERFACE_DATA;

static char enumerated_path[256];   /* device path of interface 0, taken at enumeration */

EXPORT void *SetupDiGetClassDevs(GUID *guid, const char *enumerator, void *hwnd, int flags)
{
    (void)guid; (void)enumerator; (void)hwnd; (void)flags;
    return (void *)(intptr_t)0x5e7d1;   /* a dummy, non-null device info set */
}

EXPORT BOOL SetupDiEnumDeviceInterfaces(void *set, void *devinfo, GUID *guid, int index,
                                        SP_DEVICE_INTERFACE_DATA *data)
{
    (void)set; (void)devinfo; (void)guid;
    char pty[200];
    if (index != 0 || !simulator_pty(pty, sizeof pty)) {
        errno = 259;   /* ERROR_NO_MORE_ITEMS */
        return 0;
    }
    pthread_mutex_lock(&lock);
    snprintf(enumerated_path, sizeof enumerated_path, "%s%s", DEVICE_PATH_PREFIX, pty);
    pthread_mutex_unlock(&lock);
    if (data) {
        data->InterfaceClassGuid = hid_guid;
        data->Flags = 1;   /* SPINT_ACTIVE */
        data->Reserved = 0;
    }
    return 1;
}

/* detail points to { uint32 cbSize; char DevicePath[256]; } (the ANSI struct of HIDImports). */
EXPORT BOOL SetupDiGetDeviceInterfaceDetail(void *set, SP_DEVICE_INTERFACE_DATA *data, void *detail,
                                            uint32_t detailSize, uint32_t *requiredSize, void *devinfo)
{
    (void)set; (void)data; (void)devinfo;
    pthread_mutex_lock(&lock);
    uint32_t needed = 4 + (uint32_t)strlen(enumerated_path) + 1;
    if (requiredSize)
        *requiredSize = needed;
    if (!detail || detailSize < needed || !enumerated_path[0]) {
        pthread_mutex_unlock(&lock);
        errno = 122;   /* ERROR_INSUFFICIENT_BUFFER */
        return 0;
    }
    strcpy((char *)detail + 4, enumerated_path);
    pthread_mutex_unlock(&lock);
    return 1;
}

EXPORT BOOL SetupDiDestroyDeviceInfoList(void *set)
{
    (void)set;
    return 1;
}

/* ---- kernel32.dll -------------------------------------------------------------------------- */

/* Opens the simulator's pty when path names it (the part after the last '#'), through
 * System.IO.MonoIO.Open, so that the handle is one Mono's FileStream accepts. */
EXPORT intptr_t CreateFile(const char *path, uint32_t access, uint32_t share, void *security,
                           uint32_t mode, uint32_t flags, void *template_file)
{
    (void)security; (void)flags; (void)template_file;
    char pty[200];
    const char *hash = path ? strrchr(path, '#') : NULL;
    if (!hash || !simulator_pty(pty, sizeof pty) || strcmp(hash + 1, pty) != 0) {
        errno = 2;   /* ERROR_FILE_NOT_FOUND */
        return INVALID_HANDLE;
    }
    if (!mono_init())
        return INVALID_HANDLE;
    /* A P/Invoke runs in GC-safe mode; calls back into the runtime belong in a GC-unsafe region. */
    void *stackdata, *cookie = mono.enter_gc_unsafe(&stackdata);
    int32_t file_mode = (int32_t)mode, file_access = (int32_t)access, file_share = (int32_t)share;
    int32_t options = 0, error = 0;
    void *exc = NULL, *boxed = NULL;
    if (find_monoio_open()) {
        void *args[6] = { mono.string_new(mono.domain_get(), pty), &file_mode, &file_access,
                          &file_share, &options, &error };
        boxed = mono.runtime_invoke(mono.monoio_open, NULL, args, &exc);
    }
    intptr_t handle = (exc || !boxed) ? INVALID_HANDLE : *(intptr_t *)mono.object_unbox(boxed);
    mono.exit_gc_unsafe(cookie, &stackdata);
    if (exc || !boxed) {
        fprintf(stderr, "dugswin32: MonoIO.Open(%s) threw\n", pty);
        return INVALID_HANDLE;
    }
    if (handle == INVALID_HANDLE || error != 0) {
        fprintf(stderr, "dugswin32: MonoIO.Open(%s) failed, MonoIOError %d\n", pty, error);
        errno = error;
        return INVALID_HANDLE;
    }
    pthread_mutex_lock(&lock);
    device_handles[next_handle_slot] = handle;
    next_handle_slot = (next_handle_slot + 1) % MAX_HANDLES;
    pthread_mutex_unlock(&lock);
    return handle;
}

/* ---- user32.dll ---------------------------------------------------------------------------- */

static intptr_t windows[MAX_WINDOWS];   /* registered recipients; the handle is index + 1 */
static pthread_t watcher;
static int watcher_started;
static void *window_domain;             /* the application domain of the registering window */

/* DEV_BROADCAST_DEVICEINTERFACE(_W): size, type 5, reserved, class GUID, then the path.
 * dbcc_size = 28 + 2 * (len + 1), as DugsUsb.getPathOfDevice computes the name length from it.
 * The name is written one byte per character: Mono marshals the ByValArray char[] of
 * DeviceBroadcastInterface_1 as 8-bit characters even with CharSet.Unicode (checked), where
 * Windows would have UTF-16. The block is large enough for the 255 chars the program marshals,
 * and is left allocated: the message is handled later on the UI thread. */
static void *broadcast_block(const char *path)
{
    size_t len = strlen(path);
    size_t size = 28 + 2 * (len + 1);
    size_t alloc = size > 28 + 2 * 256 ? size : 28 + 2 * 256;
    uint8_t *p = calloc(1, alloc);
    if (!p)
        return NULL;
    int32_t header[3] = { (int32_t)size, 5 /* DBT_DEVTYP_DEVICEINTERFACE */, 0 };
    memcpy(p, header, 12);
    memcpy(p + 12, &hid_guid, 16);
    memcpy(p + 28, path, len);
    return p;
}

static void post_device_change(intptr_t wparam, const char *path)
{
    if (!find_xplat_post())
        return;
    pthread_mutex_lock(&lock);
    intptr_t targets[MAX_WINDOWS];
    memcpy(targets, windows, sizeof targets);
    pthread_mutex_unlock(&lock);
    for (int i = 0; i < MAX_WINDOWS; i++) {
        if (!targets[i])
            continue;
        intptr_t hwnd = targets[i], lparam = (intptr_t)broadcast_block(path);
        int32_t msg = WM_DEVICECHANGE;
        void *args[4] = { &hwnd, &msg, &wparam, &lparam };
        void *exc = NULL;
        mono.runtime_invoke(mono.xplat_post, NULL, args, &exc);
        if (exc)
            fprintf(stderr, "dugswin32: XplatUI.PostMessage threw\n");
    }
}

struct post { intptr_t wparam; const char *path; };

/* Runs on a short-lived thread, attached to Mono only while it posts. (A native thread that stays
 * attached, even as a background thread, keeps Mono from shutting down: checked.) It attaches to
 * the window's domain: XplatUI's state is per domain, and a test host runs the form in its own. */
static void *post_thread(void *arg)
{
    struct post *p = arg;
    void *thread = mono.thread_attach(window_domain ? window_domain : mono.get_root_domain());
    post_device_change(p->wparam, p->path);
    mono.thread_detach(thread);
    return NULL;
}

static void post_from_new_thread(intptr_t wparam, const char *path)
{
    struct post p = { wparam, path };
    pthread_t t;
    if (pthread_create(&t, NULL, post_thread, &p) == 0)
        pthread_join(t, NULL);
}

/* Polls the simulator every 500 ms and posts arrival and removal. A restarted simulator (new pid)
 * counts as removal and arrival even when it got the same pty. */
static void *watch_simulator(void *unused)
{
    (void)unused;
    char last[256] = "", pty[200], path[256];
    long last_pid = 0, pid = 0;
    if (simulator_pty_pid(pty, sizeof pty, &last_pid))
        snprintf(last, sizeof last, "%s%s", DEVICE_PATH_PREFIX, pty);
    for (;;) {
        usleep(500 * 1000);
        path[0] = 0;
        pid = 0;
        if (simulator_pty_pid(pty, sizeof pty, &pid))
            snprintf(path, sizeof path, "%s%s", DEVICE_PATH_PREFIX, pty);
        if (strcmp(path, last) == 0 && pid == last_pid)
            continue;
        last_pid = pid;
        if (last[0])
            post_from_new_thread(DBT_DEVICEREMOVECOMPLETE, last);
        if (path[0])
            post_from_new_thread(DBT_DEVICEARRIVAL, path);
        strcpy(last, path);
    }
    return NULL;
}

EXPORT void *RegisterDeviceNotification(void *hwnd, void *filter, int flags)
{
    (void)filter; (void)flags;
    if (!hwnd || !mono_init())
        return NULL;
    intptr_t handle = 0;
    pthread_mutex_lock(&lock);
    window_domain = mono.domain_get();
    for (int i = 0; i < MAX_WINDOWS && !handle; i++)
        if (!windows[i]) {
            windows[i] = (intptr_t)hwnd;
            handle = i + 1;
        }
    if (handle && !watcher_started && pthread_create(&watcher, NULL, watch_simulator, NULL) == 0) {
        pthread_detach(watcher);
        watcher_started = 1;
    }
    pthread_mutex_unlock(&lock);
    return (void *)handle;
}

EXPORT BOOL UnregisterDeviceNotification(void *handle)
{
    intptr_t i = (intptr_t)handle - 1;
    pthread_mutex_lock(&lock);
    if (i >= 0 && i < MAX_WINDOWS)
        windows[i] = 0;
    pthread_mutex_unlock(&lock);
    return 1;
}

/* A stable number in 0xC000..0xFFFF for a given string. */
EXPORT int RegisterWindowMessage(const char *name)
{
    uint32_t h = 2166136261u;
    for (const unsigned char *p = (const unsigned char *)(name ? name : ""); *p; p++)
        h = (h ^ *p) * 16777619u;
    return 0xC000 + (int)(h % 0x4000);
}

/* HWND_BROADCAST (WM_SHOWME to another running copy) does nothing; a message to one of this
 * process's windows goes into Mono's Windows Forms queue. */
EXPORT BOOL PostMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam)
{
    if (hwnd == HWND_BROADCAST || !hwnd || !mono_init())
        return 1;
    void *stackdata, *cookie = mono.enter_gc_unsafe(&stackdata);
    if (find_xplat_post()) {
        int32_t message = msg;
        void *args[4] = { &hwnd, &message, &wparam, &lparam };
        void *exc = NULL;
        mono.runtime_invoke(mono.xplat_post, NULL, args, &exc);
    }
    mono.exit_gc_unsafe(cookie, &stackdata);
    return 1;
}

/* ---- advapi32.dll: there is no registry here; every key is "not found" ----------------------- */

EXPORT int RegOpenKeyEx(uintptr_t key, const char *subkey, int options, int sam, uintptr_t *result)
{
    (void)key; (void)subkey; (void)options; (void)sam;
    if (result)
        *result = 0;
    return 2;   /* ERROR_FILE_NOT_FOUND */
}

EXPORT uint32_t RegQueryValueEx(uintptr_t key, const char *name, int reserved, int *type, void *data,
                                int *size)
{
    (void)key; (void)name; (void)reserved; (void)type; (void)data; (void)size;
    return 2;
}

EXPORT int RegCloseKey(uintptr_t key)
{
    (void)key;
    return 0;
}

/*
 * Stand-in for the two Windows "user32.dll" calls that the app makes itself and that Mono's own
 * fallback library (libMonoSupportW.so) lacks: ReleaseCapture (src/FrmLogin.cs, also declared in
 * FrmMain.cs and FrmPrjManagent.cs) and PostMessage (src/Source/Public/DeviceListView.cs).
 * SendMessage and GetWindowLong stay with Mono's fallback (mapped per function in src/app.config).
 * Window handles under Mono are WinForms' own, so both calls go to Mono's WinForms driver
 * (System.Windows.Forms.XplatUI) through the Mono runtime API, looked up in the running process:
 * ReleaseCapture ungrabs the window holding the mouse capture, PostMessage queues the message for
 * the window's message loop. Outside a Mono WinForms process there is no capture to release
 * (ReleaseCapture returns TRUE) and no window to post to (PostMessage returns 0).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <string.h>

typedef struct _MonoObject MonoObject;
typedef struct _MonoMethod MonoMethod;

static void *(*p_get_root_domain)(void);
static void *(*p_thread_attach)(void *domain);
static void *(*p_image_loaded)(const char *name);
static void *(*p_class_from_name)(void *image, const char *ns, const char *name);
static MonoMethod *(*p_method_from_name)(void *klass, const char *name, int params);
static MonoObject *(*p_runtime_invoke)(MonoMethod *m, void *obj, void **params, MonoObject **exc);
static void *(*p_object_unbox)(MonoObject *o);

/* Finds a static method of XplatUI with the given parameter count, or NULL. */
static MonoMethod *xplatui(const char *name, int params)
{
    if (!p_runtime_invoke) {
        p_get_root_domain = (void *(*)(void))dlsym(RTLD_DEFAULT, "mono_get_root_domain");
        p_thread_attach = (void *(*)(void *))dlsym(RTLD_DEFAULT, "mono_thread_attach");
        p_image_loaded = (void *(*)(const char *))dlsym(RTLD_DEFAULT, "mono_image_loaded");
        p_class_from_name = (void *(*)(void *, const char *, const char *))dlsym(RTLD_DEFAULT, "mono_class_from_name");
        p_method_from_name = (MonoMethod *(*)(void *, const char *, int))dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
        p_object_unbox = (void *(*)(MonoObject *))dlsym(RTLD_DEFAULT, "mono_object_unbox");
        if (!p_get_root_domain || !p_thread_attach || !p_image_loaded || !p_class_from_name
            || !p_method_from_name || !p_object_unbox)
            return NULL;
        p_runtime_invoke = (MonoObject *(*)(MonoMethod *, void *, void **, MonoObject **))dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
        if (!p_runtime_invoke) return NULL;
    }
    void *domain = p_get_root_domain();
    void *image = domain ? p_image_loaded("System.Windows.Forms") : NULL;
    if (!image) return NULL;
    p_thread_attach(domain);
    void *klass = p_class_from_name(image, "System.Windows.Forms", "XplatUI");
    return klass ? p_method_from_name(klass, name, params) : NULL;
}

int ReleaseCapture(void)
{
    MonoMethod *info = xplatui("GrabInfo", 3), *ungrab = xplatui("UngrabWindow", 1);
    if (!info || !ungrab) return 1;
    void *hwnd = NULL;
    uint8_t confined = 0;
    int32_t area[4] = { 0, 0, 0, 0 };                 /* System.Drawing.Rectangle */
    void *args[3] = { &hwnd, &confined, area };
    MonoObject *exc = NULL;
    p_runtime_invoke(info, NULL, args, &exc);
    if (exc) return 0;
    if (hwnd) {
        void *uargs[1] = { &hwnd };
        p_runtime_invoke(ungrab, NULL, uargs, &exc);
    }
    return exc ? 0 : 1;
}

int PostMessage(void *hWnd, uint32_t Msg, uint32_t wParam, uint32_t lParam)
{
    MonoMethod *post = xplatui("PostMessage", 4);
    if (!post || !hWnd) return 0;
    int32_t msg = (int32_t)Msg;                        /* System.Windows.Forms.Msg */
    intptr_t wp = wParam, lp = lParam;
    void *args[4] = { &hWnd, &msg, &wp, &lp };
    MonoObject *exc = NULL;
    MonoObject *res = p_runtime_invoke(post, NULL, args, &exc);
    if (exc || !res) return 0;
    return *(uint8_t *)p_object_unbox(res) ? 1 : 0;
}

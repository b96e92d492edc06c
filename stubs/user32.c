/*
 * Stand-in for user32.dll, the Windows host library, which this machine lacks. It is not
 * Windows: it exports only the functions that Telbetra.Framework.Interop.Win32.User32 declares,
 * so that the library runs on Mono (which loads libuser32.so for "user32.dll"). On Windows it
 * is not built, and the real user32.dll serves.
 *
 * GetFocus asks Mono's own WinForms (the internal XplatUI.GetFocus) through Mono's embedding
 * API, which the mono executable exports, so nothing is linked here.
 */
#include <pthread.h>
#include <stdlib.h>
#include <sys/syscall.h>
#include <unistd.h>

typedef struct _MonoImage MonoImage;
typedef struct _MonoClass MonoClass;
typedef struct _MonoMethod MonoMethod;
typedef struct _MonoObject MonoObject;

MonoImage *mono_image_loaded(const char *name);
MonoClass *mono_class_from_name(MonoImage *image, const char *name_space, const char *name);
MonoMethod *mono_class_get_method_from_name(MonoClass *klass, const char *name, int param_count);
MonoObject *mono_runtime_invoke(MonoMethod *method, void *obj, void **params, MonoObject **exc);
void *mono_object_unbox(MonoObject *obj);

void *GetFocus(void)
{
    MonoImage *image = mono_image_loaded("System.Windows.Forms");
    MonoClass *klass = image ? mono_class_from_name(image, "System.Windows.Forms", "XplatUI") : NULL;
    MonoMethod *method = klass ? mono_class_get_method_from_name(klass, "GetFocus", 0) : NULL;
    MonoObject *result = method ? mono_runtime_invoke(method, NULL, NULL, NULL) : NULL;
    return result ? *(void **)mono_object_unbox(result) : NULL;
}

/* The value of each window at each index, as SetWindowLong last set it. */
struct window_long {
    void *hwnd;
    int index;
    int value;
};

static struct window_long *window_longs;
static size_t window_long_count;
static pthread_mutex_t window_longs_lock = PTHREAD_MUTEX_INITIALIZER;

int SetWindowLong(void *hwnd, int index, int value)
{
    int previous;
    size_t i;

    pthread_mutex_lock(&window_longs_lock);
    for (i = 0; i < window_long_count; i++) {
        if (window_longs[i].hwnd == hwnd && window_longs[i].index == index)
            break;
    }
    if (i == window_long_count) {
        window_longs = realloc(window_longs, (window_long_count + 1) * sizeof *window_longs);
        window_longs[i].hwnd = hwnd;
        window_longs[i].index = index;
        window_longs[i].value = 0;
        window_long_count++;
    }
    previous = window_longs[i].value;
    window_longs[i].value = value;
    pthread_mutex_unlock(&window_longs_lock);
    return previous;
}

static void *foreground_window;

void *GetForegroundWindow(void)
{
    return foreground_window;
}

int SetForegroundWindow(void *hwnd)
{
    foreground_window = hwnd;
    return 1;
}

unsigned int GetWindowThreadProcessId(void *hwnd, unsigned int *process_id)
{
    (void)hwnd;
    if (process_id)
        *process_id = (unsigned int)getpid();
    return (unsigned int)syscall(SYS_gettid);
}

int AttachThreadInput(unsigned int attach, unsigned int attach_to, int do_attach)
{
    (void)attach;
    (void)attach_to;
    (void)do_attach;
    return 1;
}

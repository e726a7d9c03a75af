/* Stand-in host for Program (not a real Windows): the few calls of kernel32, user32, gdi32,
   opengl32's wgl*, msvcr80 and msvcp80 that the program makes, for its 32-bit objects run under
   Mono on 64-bit Linux. The heap lives below 2 GB, so that objects can keep 4-byte pointers.
   There is one window; its messages come from standard input (one key a byte, end of input closes
   it) and every SwapBuffers writes the OSMesa frame to screen.ppm. The real gl* and glu* come from
   Debian's libOSMesa and libGLU, linked behind this library. */
#include <fcntl.h>
#include <string.h>
#include <sys/mman.h>
#include <unistd.h>

/* The C runtime: one heap below 2 GB, first fit over the freed blocks. */
#define HEAP_SIZE (256u << 20)
typedef struct block { unsigned size; struct block *next; } block;
static char *heap, *heap_top;
static block *freed;
void abort(void);

static void fail(const char *message)
{
    write(2, message, strlen(message));
    write(2, "\n", 1);
    abort();
}

void *new(unsigned size)
{
    block **p, *b;
    size = (size + 31) & ~15u;
    for (p = &freed; *p; p = &(*p)->next)
        if ((*p)->size >= size) {
            b = *p;
            *p = b->next;
            return b + 1;
        }
    if (!heap) {
#ifdef MAP_32BIT
        heap = mmap(0, HEAP_SIZE, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_32BIT, -1, 0);
#else
        heap = mmap((void *)0x10000000, HEAP_SIZE, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE, -1, 0);
#endif
        if (heap == MAP_FAILED || (unsigned long)heap + HEAP_SIZE > 0x80000000ul)
            fail("no heap below 2 GB");
        heap_top = heap;
    }
    if (heap_top + size > heap + HEAP_SIZE)
        fail("out of memory");
    b = (block *)heap_top;
    heap_top += size;
    b->size = size;
    return b + 1;
}

void delete(void *p)
{
    block *b = (block *)p - 1;
    if (!p)
        return;
    b->next = freed;
    freed = b;
}

void *NewArray(unsigned size) { return new(size); }
void *NewDebug(unsigned size, void *tag, const char *file, int line) { return new(size); }
void DeleteArray(void *p) { delete(p); }
void free(void *p) { delete(p); }

typedef struct { int fd; } _iobuf;

_iobuf *fopen(const char *name, const char *mode)
{
    int fd = open(name, mode[0] == 'r' ? O_RDONLY : O_WRONLY | O_CREAT | O_TRUNC, 0644);
    _iobuf *f;
    if (fd < 0)
        return 0;
    f = new(sizeof(_iobuf));
    f->fd = fd;
    return f;
}

int fclose(_iobuf *f)
{
    int r = close(f->fd);
    delete(f);
    return r;
}

unsigned fread(void *buffer, unsigned size, unsigned count, _iobuf *f)
{
    unsigned done = 0, want = size * count;
    long n;
    while (done < want && (n = read(f->fd, (char *)buffer + done, want - done)) > 0)
        done += n;
    return size ? done / size : 0;
}

int fseek(_iobuf *f, int offset, int origin) { return lseek(f->fd, offset, origin) < 0 ? -1 : 0; }

int fgetpos(_iobuf *f, long long *position)
{
    *position = lseek(f->fd, 0, SEEK_CUR);
    return *position < 0 ? -1 : 0;
}

int fflush(_iobuf *f) { return 0; }

int fputs(const char *s, _iobuf *f) { return write(f->fd, s, strlen(s)) < 0 ? -1 : 0; }

char *itoa(int value, char *s, int radix)
{
    char digits[33];
    unsigned v = radix == 10 && value < 0 ? -(unsigned)value : (unsigned)value;
    int n = 0, i = 0;
    do {
        digits[n++] = "0123456789abcdefghijklmnopqrstuvwxyz"[v % radix];
        v /= radix;
    } while (v);
    if (radix == 10 && value < 0)
        s[i++] = '-';
    while (n)
        s[i++] = digits[--n];
    s[i] = 0;
    return s;
}

void ThrowOutOfRange(void *p) { fail("invalid string position"); }
void ThrowLengthError(void *p) { fail("string too long"); }

/* Windows: one window, its messages fed from standard input. */
enum { WM_CREATE = 1, WM_DESTROY = 2, WM_SIZE = 5, WM_PAINT = 15, WM_CLOSE = 16, WM_QUIT = 18, WM_KEYDOWN = 256 };
typedef int (*WNDPROC)(void *, unsigned, unsigned, int);
typedef struct { unsigned style; WNDPROC proc; int cls_extra, wnd_extra; void *instance, *icon, *cursor, *background; const char *menu, *name; } WNDCLASSA;
typedef struct { void *hwnd; unsigned message; unsigned wParam; int lParam; unsigned time; int x, y; } MSG;
typedef struct { void *hdc; int erase, left, top, right, bottom, restore, inc_update; unsigned char reserved[32]; } PAINTSTRUCT;
static struct { WNDPROC proc; int width, height, alive, shown, dirty, quit, exit_code; } window;
static int instance, dc;

void *GetModuleHandleA(const char *name) { return &instance; }
void *LoadCursorA(void *instance, const char *name) { return 0; }
void *GetStockObject(int object) { return 0; }
unsigned short RegisterClassA(WNDCLASSA *wc)
{
    window.proc = wc->proc;
    return 1;
}

void *CreateWindowExA(unsigned exstyle, const char *cls, const char *title, unsigned style, int x, int y, int width, int height,
                      void *parent, void *menu, void *instance, void *param)
{
    WNDPROC proc = window.proc;
    memset(&window, 0, sizeof window);
    window.proc = proc;
    window.width = width;
    window.height = height;
    window.alive = window.dirty = 1;
    window.proc(&window, WM_CREATE, 0, 0);
    return &window;
}

int ShowWindow(void *hwnd, int show)
{
    if (window.shown)
        return 1;
    window.shown = 1;
    window.proc(hwnd, WM_SIZE, 0, window.width | window.height << 16);
    return 0;
}

int UpdateWindow(void *hwnd)
{
    if (window.alive && window.dirty)
        window.proc(hwnd, WM_PAINT, 0, 0);
    return 1;
}

int InvalidateRect(void *hwnd, void *rect, int erase)
{
    window.dirty = window.alive;
    return 1;
}

int DestroyWindow(void *hwnd)
{
    if (!window.alive)
        return 0;
    window.alive = 0;
    window.proc(hwnd, WM_DESTROY, 0, 0);
    return 1;
}

void PostQuitMessage(int code)
{
    window.quit = 1;
    window.exit_code = code;
}

int GetMessageA(MSG *msg, void *hwnd, unsigned min, unsigned max)
{
    unsigned char key;
    memset(msg, 0, sizeof *msg);
    msg->hwnd = &window;
    if (window.quit) {
        msg->message = WM_QUIT;
        msg->wParam = window.exit_code;
        return 0;
    }
    if (window.alive && window.dirty) {
        msg->message = WM_PAINT;
        return 1;
    }
    do {
        if (read(0, &key, 1) != 1) {
            msg->message = WM_CLOSE;
            return 1;
        }
    } while (key == '\n' || key == '\r');
    msg->message = WM_KEYDOWN;
    msg->wParam = key >= 'a' && key <= 'z' ? key - 'a' + 'A' : key;
    return 1;
}

int TranslateMessage(MSG *msg) { return 0; }
int DispatchMessageA(MSG *msg) { return window.alive ? window.proc(msg->hwnd, msg->message, msg->wParam, msg->lParam) : 0; }

int DefWindowProcA(void *hwnd, unsigned message, unsigned wParam, int lParam)
{
    if (message == WM_CLOSE)
        DestroyWindow(hwnd);
    return 0;
}

void *BeginPaint(void *hwnd, PAINTSTRUCT *ps)
{
    memset(ps, 0, sizeof *ps);
    ps->hdc = &dc;
    ps->right = window.width;
    ps->bottom = window.height;
    window.dirty = 0;
    return &dc;
}

int EndPaint(void *hwnd, PAINTSTRUCT *ps) { return 1; }
void *GetDC(void *hwnd) { return &dc; }
int ReleaseDC(void *hwnd, void *hdc) { return 1; }

/* GDI and WGL: an OSMesa RGBA context with depth, drawn into a buffer of the window's size;
   SwapBuffers writes that buffer to screen.ppm, top row first. */
void *OSMesaCreateContextExt(unsigned format, int depth, int stencil, int accum, void *share);
unsigned char OSMesaMakeCurrent(void *context, void *buffer, unsigned type, int width, int height);
void OSMesaDestroyContext(void *context);
void glFinish(void);
static unsigned char *frame;

int ChoosePixelFormat(void *hdc, void *pfd) { return 1; }
int SetPixelFormat(void *hdc, int format, void *pfd) { return 1; }
void *wglCreateContext(void *hdc) { return OSMesaCreateContextExt(0x1908 /* GL_RGBA */, 16, 0, 0, 0); }

int wglMakeCurrent(void *hdc, void *context)
{
    if (!context)
        return 1;
    if (!frame)
        frame = new(window.width * window.height * 4);
    return OSMesaMakeCurrent(context, frame, 0x1401 /* GL_UNSIGNED_BYTE */, window.width, window.height);
}

int wglDeleteContext(void *context)
{
    OSMesaDestroyContext(context);
    delete(frame);
    frame = 0;
    return 1;
}

int SwapBuffers(void *hdc)
{
    char header[40] = "P6\n";
    int fd = open("screen.ppm", O_WRONLY | O_CREAT | O_TRUNC, 0644), x, y;
    unsigned char *row = new(window.width * 3);
    glFinish();
    itoa(window.width, header + strlen(header), 10);
    strcat(header, " ");
    itoa(window.height, header + strlen(header), 10);
    strcat(header, "\n255\n");
    write(fd, header, strlen(header));
    for (y = window.height - 1; y >= 0; y--) {
        for (x = 0; x < window.width; x++)
            memcpy(row + 3 * x, frame + 4 * (y * window.width + x), 3);
        write(fd, row, window.width * 3);
    }
    delete(row);
    close(fd);
    return 1;
}

/*
 * Stand-in for velralio_BcDfu.dll, the unit's USB library.
 *
 * It works over the stand-in USB bus: the folder that STANDIN_USB_BUS names, else `usb` in the
 * current folder. Each `<address>.unit` file there is one plugged-in unit, with `name=value`
 * lines: Caption, ConfigManagerErrorCode and PS keys (four hex digits; the value is
 * space-separated four-hex-digit words or a "double quoted" text, one word a character).
 * It lists the units whose ConfigManagerErrorCode is 0 (a working driver; any other code is a
 * driver error), reads and writes their PS keys, and "sends" a DFU image in twenty steps,
 * storing it as `<address>.image` beside the unit's file when the DFU suffix holds.
 * Strings and buffers are UTF-16 (uint16_t), zero-terminated, as Mono passes them with
 * CharSet.Unicode.
 *
 * Build: gcc -shared -fPIC -O2 -o velralio_BcDfu.dll velralio_BcDfu.c
 */
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define MAX_WORDS 1024

typedef struct {
    unsigned char *image; /* the loaded DFU file while a transfer runs, else NULL */
    long len;
    int step;             /* twentieths sent so far */
    char unit[4096];      /* unit file of the transfer */
} BcDfu;

static const char *bus_dir(void)
{
    const char *b = getenv("STANDIN_USB_BUS");
    return (b && *b) ? b : "usb";
}

/* Whole file, zero-terminated; NULL where it can't be read. */
static char *read_file(const char *path, long *len)
{
    FILE *f = fopen(path, "rb");
    char *buf = NULL;
    long n = 0, cap = 0;
    size_t r;
    if (!f) return NULL;
    do {
        if (n + 4096 + 1 > cap) {
            char *nb = realloc(buf, cap = n + 65536);
            if (!nb) { free(buf); fclose(f); return NULL; }
            buf = nb;
        }
        r = fread(buf + n, 1, 4096, f);
        n += (long)r;
    } while (r > 0);
    fclose(f);
    buf[n] = 0;
    if (len) *len = n;
    return buf;
}

/* UTF-8 bytes [s, e) to UTF-16 units, at most max; returns how many. */
static int utf8_to_16(const char *s, const char *e, uint16_t *out, int max)
{
    int n = 0;
    const unsigned char *p = (const unsigned char *)s, *end = (const unsigned char *)e;
    while (p < end && n < max) {
        uint32_t c = *p++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (more) c &= 0x3F >> more;
        while (more-- > 0 && p < end && (*p & 0xC0) == 0x80) c = (c << 6) | (*p++ & 0x3F);
        if (c >= 0x10000) {
            if (n + 2 > max) break;
            c -= 0x10000;
            out[n++] = (uint16_t)(0xD800 | (c >> 10));
            c = 0xDC00 | (c & 0x3FF);
        }
        out[n++] = (uint16_t)c;
    }
    return n;
}

/* UTF-16 zero-terminated to UTF-8 in out (size bytes); 0 where it does not fit. */
static int utf16_to_8(const uint16_t *s, char *out, size_t size)
{
    size_t n = 0;
    for (; *s; s++) {
        uint32_t c = *s;
        if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++s - 0xDC00);
        if (n + 5 > size) return 0;
        if (c < 0x80) out[n++] = (char)c;
        else if (c < 0x800) { out[n++] = (char)(0xC0 | c >> 6); goto t1; }
        else if (c < 0x10000) { out[n++] = (char)(0xE0 | c >> 12); goto t2; }
        else {
            out[n++] = (char)(0xF0 | c >> 18);
            out[n++] = (char)(0x80 | (c >> 12 & 0x3F));
        t2: out[n++] = (char)(0x80 | (c >> 6 & 0x3F));
        t1: out[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[n] = 0;
    return 1;
}

/* Unit file path from a device string ending in "= <address>"; 0 where it has no address. */
static int unit_path(const uint16_t *dev, char *path, size_t size, char addr[18])
{
    size_t n = 0, i;
    if (!dev) return 0;
    while (dev[n]) n++;
    while (n > 0 && dev[n - 1] == ' ') n--;
    if (n < 19 || dev[n - 18] != ' ' || dev[n - 19] != '=') return 0;
    for (i = 0; i < 17; i++) {
        uint16_t c = dev[n - 17 + i];
        if (c <= ' ' || c >= 0x7F || c == '/') return 0;
        addr[i] = (char)c;
    }
    addr[17] = 0;
    snprintf(path, size, "%s/%s.unit", bus_dir(), addr);
    return 1;
}

static int exists(const char *path)
{
    return access(path, F_OK) == 0;
}

/* Next line of text at *p: sets [*ls, *le) without line end; returns 0 at the end. */
static int next_line(char **p, char **ls, char **le)
{
    char *s = *p, *e;
    if (!*s) return 0;
    e = strchr(s, '\n');
    *p = e ? e + 1 : s + strlen(s);
    if (!e) e = s + strlen(s);
    if (e > s && e[-1] == '\r') e--;
    *ls = s;
    *le = e;
    return 1;
}

/* Is the line a PS key line for key? Sets *val to the value's start. */
static int is_key_line(const char *ls, const char *le, unsigned key, const char **val)
{
    int i;
    unsigned k = 0;
    if (le - ls < 5 || ls[4] != '=') return 0;
    for (i = 0; i < 4; i++) {
        char c = ls[i];
        int d = c >= '0' && c <= '9' ? c - '0' : c >= 'a' && c <= 'f' ? c - 'a' + 10
              : c >= 'A' && c <= 'F' ? c - 'A' + 10 : -1;
        if (d < 0) return 0;
        k = k * 16 + (unsigned)d;
    }
    *val = ls + 5;
    return k == key;
}

/* Value of a named line ("Caption", ...) into [*vs, *ve); 0 where absent. */
static int find_value(char *text, const char *name, char **vs, char **ve)
{
    char *p = text, *ls, *le;
    size_t nl = strlen(name);
    while (next_line(&p, &ls, &le))
        if ((size_t)(le - ls) > nl && !strncmp(ls, name, nl) && ls[nl] == '=') {
            *vs = ls + nl + 1;
            *ve = le;
            return 1;
        }
    return 0;
}

void *CreateCVelralioBcDfuObj(void)
{
    return calloc(1, sizeof(BcDfu));
}

int Abort(void *obj)
{
    BcDfu *o = obj;
    if (o) { free(o->image); o->image = NULL; o->len = 0; o->step = 0; }
    return 0;
}

void DeleteCVelralioBcDfuObj(void *obj)
{
    Abort(obj);
    free(obj);
}

static int cmp_names(const struct dirent **a, const struct dirent **b)
{
    return strcmp((*a)->d_name, (*b)->d_name);
}

static int is_unit(const struct dirent *d)
{
    size_t n = strlen(d->d_name);
    return n > 5 && d->d_name[0] != '.' && !strcmp(d->d_name + n - 5, ".unit");
}

int GetAvailableUsbDevices(void *obj, uint16_t *buf, uint32_t maxChars)
{
    struct dirent **names;
    int n, i, count = 0;
    uint32_t used = 0;
    uint16_t tmp[1024];
    (void)obj;
    if (buf && maxChars) buf[0] = 0;
    n = scandir(bus_dir(), &names, is_unit, cmp_names);
    if (n < 0) return 0;
    for (i = 0; i < n; i++) {
        char path[4096], *text, *vs, *ve, *cs = "", *ce;
        int m;
        snprintf(path, sizeof path, "%s/%s", bus_dir(), names[i]->d_name);
        text = read_file(path, NULL);
        if (text && find_value(text, "ConfigManagerErrorCode", &vs, &ve)
            && strtol(vs, &ce, 10) == 0 && ce > vs && ce <= ve) {
            ce = cs;
            if (find_value(text, "Caption", &vs, &ve)) { cs = vs; ce = ve; }
            m = 0;
            if (count) tmp[m++] = ';';
            m += utf8_to_16(cs, ce, tmp + m, 900 - m);
            tmp[m++] = ' '; tmp[m++] = '='; tmp[m++] = ' ';
            m += utf8_to_16(names[i]->d_name, names[i]->d_name + strlen(names[i]->d_name) - 5,
                            tmp + m, 1000 - m);
            for (int j = 0; j < m && buf && used + 1 < maxChars; j++) buf[used++] = tmp[j];
            if (buf && maxChars) buf[used] = 0;
            count++;
        }
        free(text);
        free(names[i]);
    }
    free(names);
    return count;
}

int GetPsKey(void *obj, const uint16_t *device, uint16_t key, uint16_t *buf, uint16_t bufLen,
             uint16_t *readLen)
{
    char path[4096], addr[18], *text, *p, *ls, *le;
    const char *v;
    uint16_t words[MAX_WORDS];
    int n = -1, i;
    (void)obj;
    if (readLen) *readLen = 0;
    if (!unit_path(device, path, sizeof path, addr) || !(text = read_file(path, NULL))) return 0;
    p = text;
    while (n < 0 && next_line(&p, &ls, &le)) {
        if (!is_key_line(ls, le, key, &v)) continue;
        while (v < le && *v == ' ') v++;
        if (v < le && *v == '"') {
            const char *q = le;
            while (q > v + 1 && q[-1] != '"') q--;
            n = utf8_to_16(v + 1, q > v + 1 ? q - 1 : le, words, MAX_WORDS);
        } else {
            for (n = 0; v < le && n < MAX_WORDS; ) {
                char *end;
                unsigned long w = strtoul(v, &end, 16);
                if (end == v) break;
                words[n++] = (uint16_t)w;
                v = end;
                while (v < le && *v == ' ') v++;
            }
        }
    }
    free(text);
    if (n < 0) return 0;
    if (!bufLen || !buf) n = 0;
    else if (n > bufLen - 1) n = bufLen - 1;
    for (i = 0; i < n; i++) buf[i] = words[i];
    if (buf && bufLen) buf[n] = 0;
    if (readLen) *readLen = (uint16_t)(2 * n);
    return 1;
}

int SetPsKey(void *obj, const uint16_t *device, uint16_t key, const uint16_t *buf, uint16_t bufLen)
{
    char path[4096], tmp[4200], addr[18], *text, *p, *ls, *le;
    const char *v, *eol;
    int i, done = 0;
    FILE *f;
    (void)obj;
    if (!unit_path(device, path, sizeof path, addr) || !(text = read_file(path, NULL))) return 0;
    eol = strstr(text, "\r\n") ? "\r\n" : "\n";
    snprintf(tmp, sizeof tmp, "%s.tmp", path);
    if (!(f = fopen(tmp, "wb"))) { free(text); return 0; }
    p = text;
    for (;;) {
        int more = next_line(&p, &ls, &le);
        if (!more && done) break;
        if (!more || (!done && is_key_line(ls, le, key, &v))) {
            /* the key's first line, or after the last line where the file had none */
            fprintf(f, "%04X=", (unsigned)key);
            for (i = 0; buf && i < bufLen / 2; i++) fprintf(f, i ? " %04X" : "%04X", buf[i]);
            fputs(eol, f);
            done = 1;
        } else {
            fwrite(ls, 1, (size_t)(le - ls), f);
            fputs(eol, f);
        }
    }
    free(text);
    if (fclose(f) != 0 || !exists(path) || rename(tmp, path) != 0) { unlink(tmp); return 0; }
    return 1;
}

int ColdReset(void *obj, const uint16_t *device)
{
    char path[4096], addr[18];
    (void)obj;
    return unit_path(device, path, sizeof path, addr) && exists(path);
}

int Start(void *obj, void *hwnd, uint32_t msg, const uint16_t *device, const uint16_t *dfuFile)
{
    BcDfu *o = obj;
    char path[4096], addr[18], file[4096];
    long len = 0;
    unsigned char *image;
    (void)hwnd; (void)msg;
    if (!o || !dfuFile || !unit_path(device, path, sizeof path, addr) || !exists(path)) return 0;
    if (!utf16_to_8(dfuFile, file, sizeof file)) return 0;
    image = (unsigned char *)read_file(file, &len);
    if (!image || len <= 0) { free(image); return 0; }
    Abort(o);
    o->image = image;
    o->len = len;
    o->step = 0;
    strcpy(o->unit, path);
    return 1;
}

int OnProgressResult(void *obj)
{
    BcDfu *o = obj;
    struct timespec ts = { 0, 100 * 1000 * 1000 };
    unsigned char *b;
    long n;
    int ok;
    if (!o || !o->image) return -1;
    nanosleep(&ts, NULL);
    if (++o->step < 20) return o->step * 5;
    b = o->image;
    n = o->len;
    ok = n >= 16 && b[n - 8] == 'U' && b[n - 7] == 'F' && b[n - 6] == 'D' && b[n - 5] == 16
         && exists(o->unit);
    if (ok) {
        char path[4200];
        FILE *f;
        /* beside the unit's file: <bus>/<address>.unit -> <bus>/<address>.image */
        snprintf(path, sizeof path, "%.*s.image", (int)(strlen(o->unit) - 5), o->unit);
        f = fopen(path, "wb");
        ok = f && fwrite(b, 1, (size_t)n, f) == (size_t)n;
        if (f && fclose(f) != 0) ok = 0;
    }
    Abort(o);
    return ok ? 100 : -1;
}

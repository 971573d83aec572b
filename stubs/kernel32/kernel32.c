/*
 * kernel32.c - stand-in for the Windows profile (INI file) API, i.e. kernel32's
 * GetPrivateProfileString / WritePrivateProfileString, for running the project
 * under Mono on Linux.  Mono loads it for [DllImport("kernel32")]: build it as
 * libkernel32.so and put it in the same folder as the calling .exe/.dll.
 *
 *     gcc -shared -fPIC -O2 -o libkernel32.so kernel32.c
 *
 * Files are UTF-8 text in INI format: "[section]" lines and "key=value" lines.
 * Lines may end in "\n" or "\r\n"; a UTF-8 byte order mark is skipped.
 * Mono marshals the C# strings (no CharSet given) as UTF-8 on Linux.
 *
 * Windows behaviour that is copied:
 *  - section and key names match case-insensitively (ASCII case only);
 *    spaces/tabs around names and values are ignored;
 *  - a value written inside matching "..." or '...' quotes reads back without them;
 *  - Get returns (copies) the default when the file, section or key is missing;
 *    a NULL default counts as "", and trailing spaces of the default are dropped;
 *  - Get with a NULL section lists all section names, with a NULL key all key
 *    names of the section (each name NUL-terminated, the list ended by one
 *    more NUL);
 *  - Get never writes more than `size` bytes: a value that is too long is cut to
 *    at most size-1 bytes (on a UTF-8 character boundary) and NUL-terminated.
 *    Mono passes a buffer of Capacity+1 bytes for a StringBuilder (see the note
 *    at copy_out), so size-1 is the byte limit that is always safe;
 *  - Get returns the number of characters copied (UTF-16 code units, i.e. the
 *    Length of the resulting .NET string), not counting the terminator;
 *  - Write with a NULL key erases the whole section (header included), with a
 *    NULL value erases the key;
 *  - Write creates the file, the section (appended at the end of the file) and
 *    the key (appended after the last line of its section) when needed, and
 *    replaces an existing key's value in place; all other lines are kept
 *    byte for byte.  New lines use the file's line ending ("\r\n" if the file
 *    already uses it, else "\n").
 *  - Write returns nonzero on success, 0 on failure (e.g. the folder does not
 *    exist or the file cannot be written).
 */

#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#if defined(__GNUC__)
#define K32_EXPORT __attribute__((visibility("default")))
#else
#define K32_EXPORT
#endif

/* ------------------------------------------------------------------ */
/* small helpers                                                        */
/* ------------------------------------------------------------------ */

static int is_blank(char c) { return c == ' ' || c == '\t'; }

static char ascii_lower(char c)
{
    return (c >= 'A' && c <= 'Z') ? (char)(c - 'A' + 'a') : c;
}

/* Trim spaces/tabs (and stray CR) on both sides of [*p, *p + *n). */
static void trim(const char **p, size_t *n)
{
    const char *s = *p;
    size_t len = *n;
    while (len > 0 && (is_blank(*s) || *s == '\r')) { s++; len--; }
    while (len > 0 && (is_blank(s[len - 1]) || s[len - 1] == '\r')) len--;
    *p = s;
    *n = len;
}

/* ASCII case-insensitive equality of two counted strings. */
static int name_eq(const char *a, size_t an, const char *b, size_t bn)
{
    size_t i;
    if (an != bn) return 0;
    for (i = 0; i < an; i++)
        if (ascii_lower(a[i]) != ascii_lower(b[i])) return 0;
    return 1;
}

/* ------------------------------------------------------------------ */
/* file model                                                           */
/* ------------------------------------------------------------------ */

enum { EOL_NONE = 0, EOL_LF = 1, EOL_CRLF = 2 };

struct line {
    const char *p;   /* text, without the line ending */
    size_t n;
    int eol;         /* EOL_* */
};

struct doc {
    char *buf;         /* whole file */
    size_t size;
    int bom;           /* file starts with EF BB BF */
    struct line *lines;
    size_t count;
};

static void doc_free(struct doc *d)
{
    free(d->buf);
    free(d->lines);
    memset(d, 0, sizeof *d);
}

/* Returns 1 if the file was read, 0 if it does not exist, -1 on error. */
static int doc_load(const char *path, struct doc *d)
{
    FILE *f;
    char *buf = NULL;
    size_t cap = 0, len = 0, nl = 0, i, start;

    memset(d, 0, sizeof *d);
    f = fopen(path, "rb");
    if (!f) return errno == ENOENT || errno == ENOTDIR ? 0 : -1;

    for (;;) {
        size_t got;
        if (cap - len < 65536) {
            size_t ncap = cap ? cap * 2 : 65536 + 1;
            char *nb = realloc(buf, ncap);
            if (!nb) { free(buf); fclose(f); return -1; }
            buf = nb;
            cap = ncap;
        }
        got = fread(buf + len, 1, cap - len - 1, f);
        len += got;
        if (got == 0) break;
    }
    if (ferror(f)) { free(buf); fclose(f); return -1; }
    fclose(f);
    buf[len] = '\0';

    d->buf = buf;
    d->size = len;
    start = 0;
    if (len >= 3 && (unsigned char)buf[0] == 0xEF && (unsigned char)buf[1] == 0xBB
        && (unsigned char)buf[2] == 0xBF) {
        d->bom = 1;
        start = 3;
    }

    for (i = start; i < len; i++)
        if (buf[i] == '\n') nl++;
    d->lines = malloc((nl + 1) * sizeof *d->lines);
    if (!d->lines) { doc_free(d); return -1; }

    i = start;
    while (i < len) {
        size_t s = i;
        struct line *ln = &d->lines[d->count++];
        while (i < len && buf[i] != '\n') i++;
        ln->p = buf + s;
        if (i < len) {            /* ended by '\n' */
            if (i > s && buf[i - 1] == '\r') { ln->n = i - 1 - s; ln->eol = EOL_CRLF; }
            else { ln->n = i - s; ln->eol = EOL_LF; }
            i++;
        } else {
            ln->n = i - s;
            ln->eol = EOL_NONE;
        }
    }
    return 1;
}

/* If the line is a section header "[name]", store the trimmed name and return 1. */
static int line_section(const struct line *ln, const char **name, size_t *nn)
{
    const char *p = ln->p, *end;
    size_t n = ln->n;
    trim(&p, &n);
    if (n == 0 || p[0] != '[') return 0;
    end = p + n;
    while (end > p + 1 && end[-1] != ']') end--;
    if (end <= p + 1) return 0;             /* no closing ']' */
    *name = p + 1;
    *nn = (size_t)(end - 1 - (p + 1));
    trim(name, nn);
    return 1;
}

/*
 * If the line is an entry ("key=value", or a bare "key"), store the trimmed key
 * and value and return 1.  Blank lines and section headers return 0.
 */
static int line_entry(const struct line *ln, const char **key, size_t *kn,
                      const char **val, size_t *vn)
{
    const char *p = ln->p, *eq;
    size_t n = ln->n;
    trim(&p, &n);
    if (n == 0) return 0;
    if (p[0] == '[') {
        const char *dn; size_t dnn;
        if (line_section(ln, &dn, &dnn)) return 0;
    }
    eq = memchr(p, '=', n);
    if (eq) {
        *key = p;
        *kn = (size_t)(eq - p);
        *val = eq + 1;
        *vn = n - (size_t)(eq + 1 - p);
        trim(key, kn);
        trim(val, vn);
    } else {
        *key = p;
        *kn = n;
        *val = p + n;
        *vn = 0;
    }
    return 1;
}

/*
 * Find the first section with this name.  *hdr receives the index of its
 * header line, *end the index of the next header line (or count).
 */
static int find_section(const struct doc *d, const char *sec, size_t secn,
                        size_t *hdr, size_t *end)
{
    size_t i;
    for (i = 0; i < d->count; i++) {
        const char *nm; size_t nn;
        if (line_section(&d->lines[i], &nm, &nn) && name_eq(nm, nn, sec, secn)) {
            size_t j;
            for (j = i + 1; j < d->count; j++) {
                const char *x; size_t xn;
                if (line_section(&d->lines[j], &x, &xn)) break;
            }
            *hdr = i;
            *end = j;
            return 1;
        }
    }
    return 0;
}

/* Find the first line in [from, to) whose key matches; returns its index or -1. */
static long find_key(const struct doc *d, size_t from, size_t to,
                     const char *key, size_t keyn, const char **val, size_t *vn)
{
    size_t i;
    for (i = from; i < to; i++) {
        const char *k, *v; size_t kn, vvn;
        if (line_entry(&d->lines[i], &k, &kn, &v, &vvn) && name_eq(k, kn, key, keyn)) {
            if (val) { *val = v; *vn = vvn; }
            return (long)i;
        }
    }
    return -1;
}

/* ------------------------------------------------------------------ */
/* GetPrivateProfileString                                              */
/* ------------------------------------------------------------------ */

/* Number of UTF-16 code units in n bytes of UTF-8. */
static int utf16_units(const char *s, size_t n)
{
    size_t i;
    int units = 0;
    for (i = 0; i < n; i++) {
        unsigned char c = (unsigned char)s[i];
        if ((c & 0xC0) != 0x80) units++;          /* start of a character */
        if (c >= 0xF0) units++;                   /* needs a surrogate pair */
    }
    return units;
}

/*
 * Copy n bytes of src into dst (size bytes available) and NUL-terminate.
 *
 * Note on the buffer size: `size` is what the C# caller passes, in characters,
 * but Mono marshals a StringBuilder argument (no CharSet) by allocating a
 * UTF-8 buffer of only Capacity+1 *bytes* (mono_string_builder_to_utf8:
 * MAX(bytes of current contents + 1, Capacity + 1)).  A Chinese character
 * takes 3 bytes, so writing size-1 *characters* could overrun the buffer.
 * We therefore treat size as a byte budget: at most size-1 bytes plus the
 * terminator, cut back to a UTF-8 character boundary.  (For StringBuilder(255)
 * with size 255 this means up to 254 bytes: 84 Chinese characters or 254
 * ASCII characters.)
 */
static size_t copy_out(char *dst, size_t size, const char *src, size_t n)
{
    if (size == 0) return 0;
    if (n > size - 1) {
        n = size - 1;
        /* do not cut a multi-byte character in half */
        while (n > 0 && ((unsigned char)src[n] & 0xC0) == 0x80) n--;
    }
    memcpy(dst, src, n);
    dst[n] = '\0';
    return n;
}

/* Append a NUL-terminated name to a double-NUL list; returns 0 when full. */
static int list_add(char *dst, size_t size, size_t *pos, const char *s, size_t n)
{
    /* room needed: n bytes + its NUL + the final NUL */
    if (*pos + n + 2 > size) {
        if (size >= 2 && *pos + 2 <= size) {
            size_t room = size - *pos - 2, m = n < room ? n : room;
            while (m > 0 && m < n && ((unsigned char)s[m] & 0xC0) == 0x80) m--;
            memcpy(dst + *pos, s, m);
            *pos += m;
            dst[(*pos)++] = '\0';
        }
        return 0;
    }
    memcpy(dst + *pos, s, n);
    *pos += n;
    dst[(*pos)++] = '\0';
    return 1;
}

/* Return value for the name lists: characters copied, excluding the final NUL. */
static int list_finish(char *dst, size_t size, size_t pos, int full)
{
    if (size == 0) return 0;
    if (size == 1) { dst[0] = '\0'; return 0; }
    if (pos == 0) { dst[0] = dst[1] = '\0'; return 0; }
    dst[pos] = '\0';
    if (full) return (int)size - 2;               /* Windows: truncated -> size-2 */
    return utf16_units(dst, pos);                 /* NULs count as one each */
}

K32_EXPORT int GetPrivateProfileString(const char *section, const char *key,
                                       const char *def, char *retVal, int size,
                                       const char *filePath)
{
    struct doc d;
    int loaded;
    const char *val = NULL;
    size_t vn = 0, usz;
    int found = 0, ret;

    if (!retVal || size <= 0) return 0;
    usz = (size_t)size;
    if (!def) def = "";
    retVal[0] = '\0';

    loaded = (filePath && *filePath) ? doc_load(filePath, &d) : 0;
    if (loaded <= 0) memset(&d, 0, sizeof d);

    if (!section) {
        /* list all section names */
        size_t i, pos = 0;
        int full = 0;
        for (i = 0; i < d.count && !full; i++) {
            const char *nm; size_t nn;
            if (line_section(&d.lines[i], &nm, &nn))
                full = !list_add(retVal, usz, &pos, nm, nn);
        }
        ret = list_finish(retVal, usz, pos, full);
        doc_free(&d);
        return ret;
    }

    {
        const char *sec = section;
        size_t secn = strlen(section), hdr, end;
        trim(&sec, &secn);
        if (loaded > 0 && find_section(&d, sec, secn, &hdr, &end)) {
            if (!key) {
                /* list all key names of the section */
                size_t i, pos = 0;
                int full = 0;
                for (i = hdr + 1; i < end && !full; i++) {
                    const char *k, *v; size_t kn, vvn;
                    if (line_entry(&d.lines[i], &k, &kn, &v, &vvn))
                        full = !list_add(retVal, usz, &pos, k, kn);
                }
                ret = list_finish(retVal, usz, pos, full);
                doc_free(&d);
                return ret;
            } else {
                const char *k = key;
                size_t kn = strlen(key);
                trim(&k, &kn);
                if (find_key(&d, hdr + 1, end, k, kn, &val, &vn) >= 0) {
                    found = 1;
                    /* strip one pair of matching quotes, as Windows does */
                    if (vn >= 2 && (val[0] == '"' || val[0] == '\'') && val[vn - 1] == val[0]) {
                        val++;
                        vn -= 2;
                    }
                }
            }
        } else if (!key) {
            /* key list of a missing section: empty list */
            ret = list_finish(retVal, usz, 0, 0);
            doc_free(&d);
            return ret;
        }
    }

    if (!found) {
        /* default, without trailing spaces */
        val = def;
        vn = strlen(def);
        while (vn > 0 && is_blank(def[vn - 1])) vn--;
    }
    vn = copy_out(retVal, usz, val, vn);
    ret = utf16_units(retVal, vn);
    doc_free(&d);
    return ret;
}

/* ------------------------------------------------------------------ */
/* WritePrivateProfileString                                            */
/* ------------------------------------------------------------------ */

struct outbuf {
    char *p;
    size_t n, cap;
    int failed;
};

static void out_add(struct outbuf *o, const char *s, size_t n)
{
    if (o->failed || n == 0) return;
    if (o->n + n > o->cap) {
        size_t ncap = o->cap ? o->cap : 4096;
        char *np;
        while (ncap < o->n + n) ncap *= 2;
        np = realloc(o->p, ncap);
        if (!np) { o->failed = 1; return; }
        o->p = np;
        o->cap = ncap;
    }
    memcpy(o->p + o->n, s, n);
    o->n += n;
}

static void out_str(struct outbuf *o, const char *s) { out_add(o, s, strlen(s)); }

static void out_eol(struct outbuf *o, int eol)
{
    out_str(o, eol == EOL_CRLF ? "\r\n" : "\n");
}

/*
 * Emit original lines [from, to).  A line that had no line ending (the last
 * line of the file) gets one if anything follows it (more_follows).
 */
static void out_lines(struct outbuf *o, const struct doc *d, size_t from, size_t to,
                      int def_eol, int more_follows)
{
    size_t i;
    for (i = from; i < to; i++) {
        const struct line *ln = &d->lines[i];
        out_add(o, ln->p, ln->n);
        if (ln->eol != EOL_NONE) out_eol(o, ln->eol);
        else if (i + 1 < to || more_follows) out_eol(o, def_eol);
    }
}

static void out_entry(struct outbuf *o, const char *k, size_t kn, const char *val, int eol)
{
    out_add(o, k, kn);
    out_str(o, "=");
    out_str(o, val);
    out_eol(o, eol);
}

static int save(const char *path, const struct outbuf *o)
{
    FILE *f;
    int ok;
    if (o->failed) return 0;
    f = fopen(path, "wb");
    if (!f) return 0;
    ok = o->n == 0 || fwrite(o->p, 1, o->n, f) == o->n;
    if (fclose(f) != 0) ok = 0;
    return ok;
}

K32_EXPORT int WritePrivateProfileString(const char *section, const char *key,
                                         const char *val, const char *filePath)
{
    struct doc d;
    struct outbuf o = { NULL, 0, 0, 0 };
    int loaded, def_eol = EOL_LF, ok;
    const char *sec;
    size_t secn, hdr = 0, end = 0, i;
    int have_sec;

    if (!section) {
        /* Windows: all NULL just flushes the cache -> success */
        return (!key && !val) ? 1 : 0;
    }
    if (!filePath || !*filePath) return 0;

    loaded = doc_load(filePath, &d);
    if (loaded < 0) return 0;

    for (i = 0; i < d.count; i++)
        if (d.lines[i].eol != EOL_NONE) { def_eol = d.lines[i].eol; break; }

    sec = section;
    secn = strlen(section);
    trim(&sec, &secn);
    have_sec = loaded > 0 && find_section(&d, sec, secn, &hdr, &end);

    if (d.bom) out_add(&o, "\xEF\xBB\xBF", 3);

    if (!key) {
        /* erase the whole section */
        if (!have_sec) { doc_free(&d); return 1; }
        out_lines(&o, &d, 0, hdr, def_eol, end < d.count);
        out_lines(&o, &d, end, d.count, def_eol, 0);
    } else {
        const char *k = key;
        size_t kn = strlen(key);
        long at;
        trim(&k, &kn);
        at = have_sec ? find_key(&d, hdr + 1, end, k, kn, NULL, NULL) : -1;

        if (!val) {
            /* erase the key */
            if (at < 0) { doc_free(&d); return 1; }
            out_lines(&o, &d, 0, (size_t)at, def_eol, 1);
            out_lines(&o, &d, (size_t)at + 1, d.count, def_eol, 0);
        } else if (at >= 0) {
            /* replace the value in place, keeping the key as spelled in the file */
            const char *fk, *fv; size_t fkn, fvn;
            const struct line *ln = &d.lines[at];
            line_entry(ln, &fk, &fkn, &fv, &fvn);
            out_lines(&o, &d, 0, (size_t)at, def_eol, 1);
            out_add(&o, fk, fkn);
            out_str(&o, "=");
            out_str(&o, val);
            if (ln->eol != EOL_NONE) out_eol(&o, ln->eol);
            else if ((size_t)at + 1 < d.count) out_eol(&o, def_eol);
            out_lines(&o, &d, (size_t)at + 1, d.count, def_eol, 0);
        } else if (have_sec) {
            /* new key: after the last non-blank line of the section */
            size_t last = end;
            while (last > hdr + 1) {
                const char *p = d.lines[last - 1].p;
                size_t n = d.lines[last - 1].n;
                trim(&p, &n);
                if (n > 0) break;
                last--;
            }
            out_lines(&o, &d, 0, last, def_eol, 1);
            out_entry(&o, k, kn, val, def_eol);
            out_lines(&o, &d, last, d.count, def_eol, 0);
        } else {
            /* new section at the end of the file */
            out_lines(&o, &d, 0, d.count, def_eol, 1);
            out_str(&o, "[");
            out_add(&o, sec, secn);
            out_str(&o, "]");
            out_eol(&o, def_eol);
            out_entry(&o, k, kn, val, def_eol);
        }
    }

    ok = save(filePath, &o);
    free(o.p);
    doc_free(&d);
    return ok ? 1 : 0;
}

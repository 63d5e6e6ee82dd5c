/*
 * Stand-in for the kernel32 private-profile functions that IniFileHelper declares, which Linux
 * lacks: WritePrivateProfileString and GetPrivateProfileString (bound there twice, with a text
 * and a byte buffer). Mono loads it as libkernel32.so from beside the assemblies. It reads and
 * writes the INI file itself. Strings arrive as UTF-8; a "\" in the path is taken as "/".
 *
 * GetPrivateProfileString gives one value (or the default), the section names (null section) or
 * the key names of a section (null key). Each listed name ends with a zero byte, one more zero
 * ends the list, and the count returned leaves that final zero out. Section and key names are
 * compared without regard to ASCII case; a value is trimmed of blanks.
 * WritePrivateProfileString sets a value, adding the key or the section where missing; a null
 * value removes the key and a null key removes the section.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct
{
    const char *s; /* start of the text */
    size_t n;      /* its length */
} span;

typedef struct
{
    span raw;     /* the whole line, without its line end */
    int kind;     /* 0 other, 1 section header, 2 key=value */
    span name;    /* section or key name */
    span value;   /* value of a key line */
} line;

static char *fix_path(const char *path)
{
    char *p = strdup(path);
    for (char *c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

/* Whole file as a zero-ended string, or an empty one when it can't be read. */
static char *read_file(const char *path, size_t *len)
{
    char *fixed = fix_path(path);
    FILE *f = fopen(fixed, "rb");
    free(fixed);
    char *text = NULL;
    size_t size = 0, cap = 0, got;
    char chunk[4096];
    while (f && (got = fread(chunk, 1, sizeof chunk, f)) > 0)
    {
        if (size + got + 1 > cap)
        {
            cap = (size + got + 1) * 2;
            text = realloc(text, cap);
        }
        memcpy(text + size, chunk, got);
        size += got;
    }
    if (f)
        fclose(f);
    if (!text)
        text = calloc(1, 1);
    text[size] = 0;
    *len = size;
    return text;
}

static span trim(const char *s, const char *e)
{
    while (s < e && isspace((unsigned char)*s))
        s++;
    while (e > s && isspace((unsigned char)e[-1]))
        e--;
    span r = { s, (size_t)(e - s) };
    return r;
}

static int same(span a, const char *b)
{
    return a.n == strlen(b) && strncasecmp(a.s, b, a.n) == 0;
}

/* Splits the text into lines; the caller frees the array. */
static line *split(const char *text, size_t len, size_t *count)
{
    size_t cap = 16;
    line *lines = malloc(cap * sizeof(line));
    *count = 0;
    const char *p = text, *end = text + len;
    while (p < end)
    {
        const char *nl = memchr(p, '\n', (size_t)(end - p));
        const char *e = nl ? nl : end;
        line l;
        memset(&l, 0, sizeof l);
        l.raw.s = p;
        l.raw.n = (size_t)(e - p);
        if (l.raw.n > 0 && p[l.raw.n - 1] == '\r')
            l.raw.n--;
        span t = trim(p, p + l.raw.n);
        const char *eq = memchr(t.s, '=', t.n);
        if (t.n >= 2 && t.s[0] == '[')
        {
            const char *close = memchr(t.s, ']', t.n);
            if (close)
            {
                l.kind = 1;
                l.name = trim(t.s + 1, close);
            }
        }
        else if (t.n > 0 && t.s[0] != ';' && eq)
        {
            l.kind = 2;
            l.name = trim(t.s, eq);
            l.value = trim(eq + 1, t.s + t.n);
        }
        if (*count == cap)
        {
            cap *= 2;
            lines = realloc(lines, cap * sizeof(line));
        }
        lines[(*count)++] = l;
        p = nl ? nl + 1 : end;
    }
    return lines;
}

/* Adds one name and its zero byte to a list in buf while it fits; returns the new length. */
static unsigned long add_name(char *buf, unsigned long len, unsigned long size, span name)
{
    if (len + name.n + 2 > size)
        return len;
    memcpy(buf + len, name.s, name.n);
    len += name.n;
    buf[len++] = 0;
    return len;
}

long GetPrivateProfileString(const char *section, const char *key, const char *def,
                             char *buf, unsigned int size, const char *file)
{
    if (!buf || size == 0)
        return 0;
    size_t len, count;
    char *text = read_file(file, &len);
    line *lines = split(text, len, &count);
    unsigned long out = 0;
    int in_section = 0, found = 0;
    for (size_t i = 0; i < count && !found; i++)
    {
        line *l = &lines[i];
        if (l->kind == 1)
        {
            in_section = section && same(l->name, section);
            if (!section)
                out = add_name(buf, out, size, l->name);
        }
        else if (l->kind == 2 && in_section)
        {
            if (!key)
                out = add_name(buf, out, size, l->name);
            else if (same(l->name, key))
            {
                span v = l->value;
                out = v.n < size ? v.n : size - 1;
                memcpy(buf, v.s, out);
                buf[out] = 0;
                found = 1;
            }
        }
    }
    if (!section || !key)
    {
        /* The list ends with one more zero byte, left out of the count. */
        buf[out] = 0;
        if (out + 1 < size)
            buf[out + 1] = 0;
    }
    else if (!found)
    {
        const char *d = def ? def : "";
        out = strlen(d) < size ? strlen(d) : size - 1;
        memcpy(buf, d, out);
        buf[out] = 0;
    }
    free(lines);
    free(text);
    return (long)out;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val,
                               const char *file)
{
    if (!section)
        return 0;
    size_t len, count;
    char *text = read_file(file, &len);
    line *lines = split(text, len, &count);
    const char *eol = strstr(text, "\r\n") ? "\r\n" : "\n";

    /* The section runs from its header (head) to the next header (end); keyline is the key's
       line in it and last its last line that is not blank. */
    size_t head = count, end = count, keyline = count, last = count;
    for (size_t i = 0; i < count; i++)
    {
        if (lines[i].kind == 1)
        {
            if (head < count)
            {
                end = i;
                break;
            }
            if (same(lines[i].name, section))
                head = last = i;
        }
        else if (head < count)
        {
            if (key && lines[i].kind == 2 && keyline == count && same(lines[i].name, key))
                keyline = i;
            if (trim(lines[i].raw.s, lines[i].raw.s + lines[i].raw.n).n > 0)
                last = i;
        }
    }

    char *fixed = fix_path(file);
    FILE *f = fopen(fixed, "wb");
    free(fixed);
    if (!f)
    {
        free(lines);
        free(text);
        return 0;
    }
    for (size_t i = 0; i < count; i++)
    {
        if (!key && head < count && i >= head && i < end)
            continue; /* a null key removes the section */
        if (i == keyline)
        {
            if (val)
                fprintf(f, "%.*s=%s%s", (int)lines[i].name.n, lines[i].name.s, val, eol);
            continue; /* a null value removes the key */
        }
        fprintf(f, "%.*s%s", (int)lines[i].raw.n, lines[i].raw.s, eol);
        if (i == last && keyline == count && key && val)
            fprintf(f, "%s=%s%s", key, val, eol);
    }
    if (head == count && key && val)
        fprintf(f, "[%s]%s%s=%s%s", section, eol, key, val, eol);
    fclose(f);
    free(lines);
    free(text);
    return 1;
}

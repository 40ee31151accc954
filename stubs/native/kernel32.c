/*
 * Stand-in for kernel32's profile (INI file) API, which ConfigFile calls through
 * [DllImport("kernel32")]: GetPrivateProfileString and WritePrivateProfileString.
 * Built into libkernel32.so beside DataFlowAnalyse.exe, where Mono's DllImport finds it.
 *
 * Windows' semantics as ConfigFile uses them: section and key names match case-insensitively,
 * values are trimmed, a missing file, section or key gives the default, the result is cut to
 * size-1 bytes and its length is returned; writing sets the key, creating the file, the section
 * or the key as needed, and keeps the rest of the file. A backslash in the path is a directory
 * separator. Strings are UTF-8; a UTF-8 byte order mark at the start of the file is skipped.
 * Only the calls ConfigFile makes are served: a NULL section or key reads the default, and a
 * write with a NULL argument fails (no enumeration, no deletion).
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Opens the file named by path, its backslashes taken as slashes; NULL if it cannot. */
static FILE *open_file(const char *path, const char *mode)
{
    char *p = strdup(path), *s;
    FILE *f;
    if (!p)
        return NULL;
    for (s = p; *s; s++)
        if (*s == '\\')
            *s = '/';
    f = fopen(p, mode);
    free(p);
    return f;
}

/* Reads the whole file named by path; NULL if it cannot. */
static char *read_file(const char *path, size_t *len)
{
    char *data = NULL;
    FILE *f = open_file(path, "rb");
    long n;
    if (!f)
        return NULL;
    if (fseek(f, 0, SEEK_END) == 0 && (n = ftell(f)) >= 0 && fseek(f, 0, SEEK_SET) == 0
        && (data = malloc((size_t)n + 1)) != NULL) {
        *len = fread(data, 1, (size_t)n, f);
        data[*len] = '\0';
    }
    fclose(f);
    return data;
}

static const char *skip_space(const char *s, const char *end)
{
    while (s < end && (*s == ' ' || *s == '\t'))
        s++;
    return s;
}

static const char *trim_end(const char *b, const char *e)
{
    while (e > b && isspace((unsigned char)e[-1]))
        e--;
    return e;
}

/* True when [b,e) equals name, ignoring ASCII case and the spaces around name. */
static int same_name(const char *b, const char *e, const char *name)
{
    size_t n = (size_t)(e - b);
    const char *name_end = name + strlen(name);
    name = skip_space(name, name_end);
    name_end = trim_end(name, name_end);
    return (size_t)(name_end - name) == n && strncasecmp(b, name, n) == 0;
}

/* One parsed line of an INI file: a section header, a key line, or anything else. */
struct line {
    const char *start, *next;    /* the line and the start of the following one */
    const char *name, *name_end; /* section or key name, trimmed */
    const char *val, *val_end;   /* key value, trimmed */
    int kind;                    /* 1 section, 2 key, 0 other */
};

static void parse_line(const char *s, const char *end, struct line *l)
{
    const char *eol = memchr(s, '\n', (size_t)(end - s)), *p, *q;
    if (!eol)
        eol = end;
    l->start = s;
    l->next = eol < end ? eol + 1 : end;
    l->kind = 0;
    p = skip_space(s, eol);
    if (p < eol && *p == '[') {
        q = memchr(p, ']', (size_t)(eol - p));
        if (q) {
            l->name = skip_space(p + 1, q);
            l->name_end = trim_end(l->name, q);
            l->kind = 1;
        }
    } else if (p < eol && *p != ';' && (q = memchr(p, '=', (size_t)(eol - p))) != NULL) {
        l->name = p;
        l->name_end = trim_end(p, q);
        l->val = skip_space(q + 1, eol);
        l->val_end = trim_end(l->val, eol);
        l->kind = 2;
    }
}

/* Start of the text after a UTF-8 byte order mark, if the file has one. */
static const char *text_start(const char *data, size_t len)
{
    if (len >= 3 && memcmp(data, "\xEF\xBB\xBF", 3) == 0)
        return data + 3;
    return data;
}

unsigned int GetPrivateProfileString(const char *section, const char *key, const char *def,
                                     char *buf, unsigned int size, const char *file)
{
    size_t len = 0, n;
    char *data = (section && key && file) ? read_file(file, &len) : NULL;
    const char *val = def ? def : "", *val_end = val + strlen(val);
    if (data) {
        const char *s = text_start(data, len), *end = data + len;
        int in_section = 0;
        struct line l;
        for (; s < end; s = l.next) {
            parse_line(s, end, &l);
            if (l.kind == 1)
                in_section = same_name(l.name, l.name_end, section);
            else if (l.kind == 2 && in_section && same_name(l.name, l.name_end, key)) {
                val = l.val;
                val_end = l.val_end;
                /* Windows drops one pair of quotes around a value. */
                if (val_end - val >= 2 && (*val == '"' || *val == '\'') && val_end[-1] == *val) {
                    val++;
                    val_end--;
                }
                break;
            }
        }
    }
    if (!buf || size == 0) {
        free(data);
        return 0;
    }
    n = (size_t)(val_end - val);
    if (n > size - 1) {
        n = size - 1;
        while (n > 0 && ((unsigned char)val[n] & 0xC0) == 0x80) /* not inside a UTF-8 character */
            n--;
    }
    memcpy(buf, val, n);
    buf[n] = '\0';
    free(data);
    return (unsigned int)n;
}

unsigned int WritePrivateProfileString(const char *section, const char *key, const char *value,
                                       const char *file)
{
    size_t len = 0;
    char *data;
    const char *s, *end, *cut_from = NULL, *cut_to = NULL, *eol;
    int in_section = 0, found_section = 0, ok;
    struct line l;
    FILE *f;
    if (!section || !key || !value || !file)
        return 0;
    data = read_file(file, &len);
    if (!data) {
        data = strdup("");
        len = 0;
    }
    end = data + len;
    eol = strstr(data, "\r\n") || len == 0 ? "\r\n" : "\n";
    /* Find where the new key line goes: in place of the old one, or after the section's last
       key (or its header), or at the end of the file for a new section. */
    for (s = text_start(data, len); s < end; s = l.next) {
        parse_line(s, end, &l);
        if (l.kind == 1) {
            if (in_section)
                break;
            in_section = same_name(l.name, l.name_end, section);
            if (in_section) {
                found_section = 1;
                cut_from = cut_to = l.next;
            }
        } else if (in_section && l.kind == 2) {
            if (same_name(l.name, l.name_end, key)) {
                cut_from = l.start;
                cut_to = l.next;
                break;
            }
            cut_from = cut_to = l.next;
        }
    }
    f = open_file(file, "wb");
    if (!f) {
        free(data);
        return 0;
    }
    if (!found_section) {
        fwrite(data, 1, len, f);
        if (len > 0 && end[-1] != '\n')
            fputs(eol, f);
        fprintf(f, "[%s]%s%s=%s%s", section, eol, key, value, eol);
    } else {
        fwrite(data, 1, (size_t)(cut_from - data), f);
        if (cut_from > data && cut_from[-1] != '\n')
            fputs(eol, f);
        fprintf(f, "%s=%s%s", key, value, eol);
        fwrite(cut_to, 1, (size_t)(end - cut_to), f);
    }
    ok = fclose(f) == 0;
    free(data);
    return ok ? 1 : 0;
}

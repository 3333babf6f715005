/*
 * Replacement for the Windows API calls the program makes, built as libkernel32.so.
 * kernel32 GetPrivateProfileString / WritePrivateProfileString really read and write INI files;
 * user32 LockWorkStation / ExitWindowsEx and powrprof SetSuspendState are stand-ins that print
 * the request and change nothing (WelreLia.exe.config maps user32.dll and powrprof.dll here).
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { char **lines; int count; } Ini;

static char *unixPath(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

static void load(Ini *ini, const char *path)
{
    char buf[4096];
    char *file = unixPath(path);
    FILE *f = fopen(file, "r");
    ini->lines = NULL;
    ini->count = 0;
    free(file);
    if (!f) return;
    while (fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = 0;
        ini->lines = realloc(ini->lines, sizeof(char *) * (ini->count + 1));
        ini->lines[ini->count++] = strdup(buf);
    }
    fclose(f);
}

static int save(Ini *ini, const char *path)
{
    int i;
    char *file = unixPath(path);
    FILE *f = fopen(file, "w");
    free(file);
    if (!f) return 0;
    for (i = 0; i < ini->count; i++)
        fprintf(f, "%s\n", ini->lines[i]);
    fclose(f);
    return 1;
}

static void release(Ini *ini)
{
    int i;
    for (i = 0; i < ini->count; i++) free(ini->lines[i]);
    free(ini->lines);
}

/* Copies the text between first and last (whitespace trimmed) into out. */
static void trimmed(const char *first, const char *last, char *out, size_t size)
{
    size_t n;
    while (first < last && isspace((unsigned char)*first)) first++;
    while (last > first && isspace((unsigned char)last[-1])) last--;
    n = (size_t)(last - first);
    if (n >= size) n = size - 1;
    memcpy(out, first, n);
    out[n] = 0;
}

/* Section name of a "[name]" line, or 0 when the line is not a section header. */
static int sectionOf(const char *line, char *name, size_t size)
{
    const char *end;
    while (isspace((unsigned char)*line)) line++;
    if (*line != '[' || !(end = strchr(line, ']'))) return 0;
    trimmed(line + 1, end, name, size);
    return 1;
}

/* Key of a "key=value" line, or 0 when the line holds none. */
static int keyOf(const char *line, char *key, size_t size)
{
    const char *eq = strchr(line, '=');
    if (!eq || *line == ';') return 0;
    trimmed(line, eq, key, size);
    return 1;
}

/* Index of the key's line in the section (-1 if absent); *sectionEnd is where a new key goes,
   or -1 when the section is missing. */
static int find(Ini *ini, const char *section, const char *key, int *sectionEnd)
{
    char name[1024];
    int i, inSection = 0, found = -1;
    *sectionEnd = -1;
    for (i = 0; i < ini->count; i++) {
        if (sectionOf(ini->lines[i], name, sizeof name)) {
            if (inSection) break;
            inSection = strcasecmp(name, section) == 0;
            if (inSection) *sectionEnd = i + 1;
        } else if (inSection) {
            if (ini->lines[i][strspn(ini->lines[i], " \t")]) *sectionEnd = i + 1;
            if (found < 0 && keyOf(ini->lines[i], name, sizeof name) && strcasecmp(name, key) == 0)
                found = i;
        }
    }
    return found;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retVal, int size, const char *filePath)
{
    Ini ini;
    int end, at;
    const char *value = def ? def : "";
    char *copy = NULL;
    if (size <= 0) return 0;
    load(&ini, filePath);
    at = section && key ? find(&ini, section, key, &end) : -1;
    if (at >= 0) {
        const char *eq = strchr(ini.lines[at], '=') + 1;
        size_t n = strlen(eq) + 1;
        copy = malloc(n);
        trimmed(eq, eq + strlen(eq), copy, n);
        value = copy;
    }
    strncpy(retVal, value, (size_t)size - 1);
    retVal[size - 1] = 0;
    free(copy);
    release(&ini);
    return (int)strlen(retVal);
}

long WritePrivateProfileString(const char *section, const char *key, const char *val,
                               const char *filePath)
{
    Ini ini;
    int end, at, ok;
    char *line;
    if (!section || !key) return 0;
    load(&ini, filePath);
    at = find(&ini, section, key, &end);
    if (at >= 0) {
        free(ini.lines[at]);
        ini.count--;
        memmove(ini.lines + at, ini.lines + at + 1, sizeof(char *) * (ini.count - at));
        if (end > at) end--;
    }
    if (val) {
        if (end < 0) {
            line = malloc(strlen(section) + 3);
            sprintf(line, "[%s]", section);
            ini.lines = realloc(ini.lines, sizeof(char *) * (ini.count + 1));
            ini.lines[ini.count++] = line;
            end = ini.count;
        }
        if (at >= 0) end = at;
        line = malloc(strlen(key) + strlen(val) + 2);
        sprintf(line, "%s=%s", key, val);
        ini.lines = realloc(ini.lines, sizeof(char *) * (ini.count + 1));
        memmove(ini.lines + end + 1, ini.lines + end, sizeof(char *) * (ini.count - end));
        ini.lines[end] = line;
        ini.count++;
    }
    ok = save(&ini, filePath);
    release(&ini);
    return ok;
}

void LockWorkStation(void)
{
    printf("stand-in: LockWorkStation (the session is not locked)\n");
    fflush(stdout);
}

int ExitWindowsEx(int uFlags, int dwReason)
{
    printf("stand-in: ExitWindowsEx(flags=%d, reason=%d) (nothing shuts down)\n", uFlags, dwReason);
    fflush(stdout);
    return 1;
}

int SetSuspendState(int hibernate, int forceCritical, int disableWakeEvent)
{
    printf("stand-in: SetSuspendState(hibernate=%s) (nothing suspends)\n", hibernate ? "true" : "false");
    fflush(stdout);
    return 1;
}

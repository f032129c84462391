/* Stand-in for the three kernel32 functions that the add-in imports and that Mono on Linux
 * lacks: GetPrivateProfileString and WritePrivateProfileString (INI files, as the localization
 * reads and writes them) and SetProcessWorkingSetSize. Built into libkernel32.so beside the
 * assemblies, where mono finds it for [DllImport("kernel32")]. Strings arrive as UTF-8. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

#define MAX_LINE 8192

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
    return s;
}

/* Reads line by line; calls back with the section of the line (or NULL) and its key/value. */
static int section_of(const char *line, char *out)
{
    const char *close;
    if (line[0] != '[' || (close = strchr(line, ']')) == NULL) return 0;
    snprintf(out, MAX_LINE, "%.*s", (int)(close - line - 1), line + 1);
    return 1;
}

static int key_of(char *line, char **key, char **value)
{
    char *eq = strchr(line, '=');
    if (line[0] == ';' || eq == NULL) return 0;
    *eq = '\0';
    *key = trim(line);
    *value = trim(eq + 1);
    return 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
    char line[MAX_LINE], current[MAX_LINE] = "", *k, *v;
    const char *found = def ? def : "";
    char *copy = NULL;
    int len;
    FILE *f = fopen(file, "r");

    if (f) {
        while (fgets(line, sizeof line, f)) {
            char *t = trim(line);
            if (section_of(t, current)) continue;
            if (strcasecmp(trim(current), section) == 0 && key_of(t, &k, &v) && strcasecmp(k, key) == 0) {
                copy = strdup(v);
                found = copy;
                break;
            }
        }
        fclose(f);
    }
    if (size <= 0) { free(copy); return 0; }
    len = (int)strlen(found);
    if (len > size - 1) {
        len = size - 1;
        /* do not cut a UTF-8 sequence in half */
        while (len > 0 && ((unsigned char)found[len] & 0xC0) == 0x80) len--;
    }
    memcpy(ret, found, len);
    ret[len] = '\0';
    free(copy);
    return len;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    char line[MAX_LINE], current[MAX_LINE] = "", probe[MAX_LINE], *k, *v;
    size_t cap = 4096, used = 0;
    char *out = malloc(cap);
    int in_section = 0, seen_section = 0, done = 0;
    FILE *f = fopen(file, "r");

#define EMIT(text) do { size_t n = strlen(text); \
        if (used + n + 1 > cap) { cap = (used + n + 1) * 2; out = realloc(out, cap); } \
        memcpy(out + used, text, n); used += n; } while (0)

    if (f) {
        while (fgets(line, sizeof line, f)) {
            char *t;
            if (!strchr(line, '\n')) strcat(line, "\n");
            strcpy(probe, line);
            t = trim(probe);
            if (section_of(t, current)) {
                if (in_section && !done) {          /* key missing: add it at the section's end */
                    snprintf(probe, sizeof probe, "%s=%s\n", key, value);
                    EMIT(probe);
                    done = 1;
                }
                in_section = strcasecmp(trim(current), section) == 0;
                seen_section |= in_section;
            } else if (in_section && !done && key_of(t, &k, &v) && strcasecmp(k, key) == 0) {
                snprintf(line, sizeof line, "%s=%s\n", k, value);
                done = 1;
            }
            EMIT(line);
        }
        fclose(f);
    }
    if (!done) {
        if (!seen_section) {
            snprintf(probe, sizeof probe, "[%s]\n", section);
            EMIT(probe);
        }
        snprintf(probe, sizeof probe, "%s=%s\n", key, value);
        EMIT(probe);
    }
    f = fopen(file, "w");
    if (f) {
        fwrite(out, 1, used, f);
        fclose(f);
    }
    free(out);
    return f != NULL;
}

int SetProcessWorkingSetSize(void *process, void *minimum, void *maximum)
{
    return 1;
}

/* Stand-in for the two kernel32 profile-string calls that IniFile uses
 * (GetPrivateProfileString and WritePrivateProfileString), built as libkernel32.so so that Mono
 * finds it under the name "kernel32". The file path is used as given. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>
#include <strings.h>

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
    return s;
}

/* Whether line is the header "[section]" (case-insensitive, as Windows compares). */
static int is_section(const char *line, const char *section)
{
    char buf[1024];
    char *s;
    size_t n;
    strncpy(buf, line, sizeof buf - 1);
    buf[sizeof buf - 1] = '\0';
    s = trim(buf);
    n = strlen(s);
    if (n < 2 || s[0] != '[' || s[n - 1] != ']') return -1;
    s[n - 1] = '\0';
    return strcasecmp(trim(s + 1), section) == 0;
}

/* If line is "key=value" for key, returns a pointer to the value within line. */
static char *key_value(char *line, const char *key)
{
    char *eq = strchr(line, '=');
    char name[1024];
    size_t n;
    if (!eq || (size_t)(eq - line) >= sizeof name) return NULL;
    n = (size_t)(eq - line);
    memcpy(name, line, n);
    name[n] = '\0';
    return strcasecmp(trim(name), key) == 0 ? eq + 1 : NULL;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *path)
{
    FILE *f = fopen(path, "r");
    char line[4096];
    const char *value = def ? def : "";
    int in_section = 0;
    char found[4096];
    size_t n;
    if (size <= 0) return 0;
    if (f) {
        while (fgets(line, sizeof line, f)) {
            int s = is_section(line, section);
            char *v;
            if (s >= 0) { in_section = s; continue; }
            if (in_section && (v = key_value(line, key)) != NULL) {
                strncpy(found, trim(v), sizeof found - 1);
                found[sizeof found - 1] = '\0';
                value = found;
                break;
            }
        }
        fclose(f);
    }
    n = strlen(value);
    if (n > (size_t)size - 1) n = (size_t)size - 1;
    memcpy(ret, value, n);
    ret[n] = '\0';
    return (int)n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    FILE *f = fopen(path, "r");
    char **lines = NULL;
    size_t count = 0, i;
    char line[4096];
    int in_section = 0, section_seen = 0, done = 0;
    if (f) {
        while (fgets(line, sizeof line, f)) {
            lines = realloc(lines, (count + 1) * sizeof *lines);
            lines[count++] = strdup(line);
        }
        fclose(f);
    }
    f = fopen(path, "w");
    if (!f) return 0;
    for (i = 0; i < count; i++) {
        int s = is_section(lines[i], section);
        if (s >= 0) {
            if (in_section && !done) { fprintf(f, "%s=%s\n", key, val); done = 1; }
            in_section = s;
            if (s) section_seen = 1;
        } else if (in_section && !done && key_value(lines[i], key)) {
            fprintf(f, "%s=%s\n", key, val);
            done = 1;
            free(lines[i]);
            continue;
        }
        fputs(lines[i], f);
        if (lines[i][strlen(lines[i]) - 1] != '\n') fputc('\n', f);
        free(lines[i]);
    }
    if (!done) {
        if (!section_seen) fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, val);
    }
    free(lines);
    fclose(f);
    return 1;
}

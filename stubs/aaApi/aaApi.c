/* Stand-in for the DMS client library (aaApi): the functions that the provider imports. Each call
   reads its answers from the key=value settings file named by AAAPI_SETTINGS; references are
   kept in this process's memory. Strings cross as UTF-16. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

typedef uint16_t wchar16;

/* Copies the value of key from the settings file into value; returns 0 where it is absent. */
static int setting(const char *key, char *value, size_t size)
{
    const char *path = getenv("AAAPI_SETTINGS");
    FILE *f = path ? fopen(path, "r") : NULL;
    char line[1024];
    size_t n = strlen(key);
    int found = 0;
    if (!f)
        return 0;
    while (!found && fgets(line, sizeof line, f))
    {
        if (strncmp(line, key, n) != 0 || line[n] != '=')
            continue;
        line[strcspn(line, "\r\n")] = 0;
        snprintf(value, size, "%s", line + n + 1);
        found = 1;
    }
    fclose(f);
    return found;
}

static int number(const char *key)
{
    char value[64];
    return setting(key, value, sizeof value) ? atoi(value) : -1;
}

static void to_utf16(const char *s, wchar16 *out, size_t size)
{
    size_t n = 0;
    while (*s && n + 1 < size)
    {
        unsigned c = (unsigned char)*s++;
        if (c >= 0xE0 && s[0] && s[1])
        {
            c = (c & 0x0F) << 12 | (s[0] & 0x3F) << 6 | (s[1] & 0x3F);
            s += 2;
        }
        else if (c >= 0xC0 && s[0])
            c = (c & 0x1F) << 6 | (*s++ & 0x3F);
        out[n++] = (wchar16)c;
    }
    out[n] = 0;
}

static char *to_utf8(const wchar16 *s, char *out, size_t size)
{
    size_t n = 0;
    for (; s && *s && n + 4 < size; s++)
    {
        unsigned c = *s;
        if (c < 0x80)
            out[n++] = (char)c;
        else if (c < 0x800)
        {
            out[n++] = (char)(0xC0 | c >> 6);
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
        else
        {
            out[n++] = (char)(0xE0 | c >> 12);
            out[n++] = (char)(0x80 | (c >> 6 & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[n] = 0;
    return out;
}

int aaApi_GetUserNumericSetting(int setting_id)
{
    char key[32];
    snprintf(key, sizeof key, "user.%d", setting_id);
    return number(key);
}

int aaApi_GetGUISetting(int setting_id)
{
    char key[32];
    snprintf(key, sizeof key, "gui.%d", setting_id);
    return number(key);
}

int aaApi_GetAuditLoggingSetting(int group, int setting_id)
{
    char key[48];
    snprintf(key, sizeof key, "audit.%d.%d", group, setting_id);
    return number(key);
}

wchar16 *aaApi_GetWinCultureCode(void)
{
    static wchar16 code[64];
    char value[64] = "";
    setting("culture", value, sizeof value);
    to_utf16(value, code, 64);
    return code;
}

int aaApi_IsSessionActive(void)
{
    char user[256];
    return setting("user", user, sizeof user) && user[0] != 0;
}

int aaApi_RecordFeatureUsage(const wchar16 *application, const wchar16 *feature, const wchar16 *document)
{
    char path[1024], a[512], f[512], d[512];
    FILE *log;
    if (!setting("usage.log", path, sizeof path) || !(log = fopen(path, "a")))
        return 0;
    fprintf(log, "%s\t%s\t%s\n", to_utf8(application, a, sizeof a), to_utf8(feature, f, sizeof f),
            to_utf8(document, d, sizeof d));
    fclose(log);
    return 1;
}

struct reference
{
    char master[512], referenced[512];
    unsigned long long element_id;
    struct reference *next;
};

static struct reference *references;

static struct reference **find_reference(const char *master, unsigned long long element_id)
{
    struct reference **r = &references;
    while (*r && ((*r)->element_id != element_id || strcmp((*r)->master, master) != 0))
        r = &(*r)->next;
    return r;
}

int aaApi_SetReference(const wchar16 *master, unsigned long long element_id, const wchar16 *referenced)
{
    char m[512];
    struct reference **r = find_reference(to_utf8(master, m, sizeof m), element_id);
    if (!*r)
    {
        if (!(*r = calloc(1, sizeof **r)))
            return 0;
        strcpy((*r)->master, m);
        (*r)->element_id = element_id;
    }
    to_utf8(referenced, (*r)->referenced, sizeof (*r)->referenced);
    return 1;
}

int aaApi_DeleteReference(const wchar16 *master, unsigned long long element_id)
{
    char m[512];
    struct reference **r = find_reference(to_utf8(master, m, sizeof m), element_id), *gone = *r;
    if (!gone)
        return 0;
    *r = gone->next;
    free(gone);
    return 1;
}

/* The folder-selection dialog shows nothing: it answers as the user would, with the folder that
   the settings name, or cancels where there is none. folder holds the current id on the way in
   and the chosen one on the way out. */
int aaApi_SelectFolderDialog(const wchar16 *title, int options, wchar16 *folder, int size)
{
    char value[512];
    if (!setting("folder", value, sizeof value) || !value[0])
        return 0;
    to_utf16(value, folder, (size_t)size);
    return 1;
}

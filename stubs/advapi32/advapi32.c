/*
 * Stand-in for the Windows registry API of Advapi32.dll, for machines with no Windows registry.
 * It exports the three calls that OrderMonkey's Util/RegistryHelper makes (RegOpenKeyEx,
 * RegQueryValueEx, RegCloseKey) and serves string values from the text file registry.txt beside
 * this library, written like a .reg file:
 *
 *     [HKEY_LOCAL_MACHINE\SOFTWARE\Some Vendor\Some Product]
 *     ValueName=value
 *
 * Key and value names match without regard to case, as in the registry; both registry views
 * (32-bit and 64-bit) see the same keys. OrderMonkey's .config maps Advapi32.dll to this library
 * with Mono's dllmap.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_MORE_DATA 234
#define REG_SZ 1
#define MAX_KEYS 256

/* The open keys: a handle is an index into this table plus one */
static char keys[MAX_KEYS][1024];

/* Opens registry.txt from the folder this library was loaded from */
static FILE *open_file(void)
{
    Dl_info info;
    char path[4096];
    char *slash;

    if (!dladdr((void *)open_file, &info) || !info.dli_fname)
        return NULL;
    snprintf(path, sizeof path, "%s", info.dli_fname);
    slash = strrchr(path, '/');
    if (slash)
        slash[1] = '\0';
    else
        path[0] = '\0';
    strncat(path, "registry.txt", sizeof path - strlen(path) - 1);
    return fopen(path, "r");
}

static void trim_end(char *s)
{
    size_t n = strlen(s);
    while (n > 0 && (s[n - 1] == '\n' || s[n - 1] == '\r' || s[n - 1] == ' '))
        s[--n] = '\0';
}

/*
 * Looks up key (and, when name is not NULL, its value name) in registry.txt; copies the value
 * into value. Returns 1 when found.
 */
static int lookup(const char *key, const char *name, char *value, size_t size)
{
    FILE *f = open_file();
    char line[4096];
    int inKey = 0, found = 0;

    if (!f)
        return 0;
    while (!found && fgets(line, sizeof line, f))
    {
        trim_end(line);
        if (line[0] == '[')
        {
            size_t n = strlen(line);
            inKey = n > 1 && line[n - 1] == ']' && n - 2 == strlen(key) && strncasecmp(line + 1, key, n - 2) == 0;
            found = inKey && name == NULL;
        }
        else if (inKey && name != NULL)
        {
            char *eq = strchr(line, '=');
            if (eq && (size_t)(eq - line) == strlen(name) && strncasecmp(line, name, eq - line) == 0)
            {
                snprintf(value, size, "%s", eq + 1);
                found = 1;
            }
        }
    }
    fclose(f);
    return found;
}

uint32_t RegOpenKeyEx(uintptr_t hKey, const char *subKey, uint32_t options, int32_t samDesired, uintptr_t *phkResult)
{
    const char *hive = hKey == 0x80000002u ? "HKEY_LOCAL_MACHINE" : hKey == 0x80000001u ? "HKEY_CURRENT_USER" : NULL;
    char key[1024];
    int i;

    *phkResult = 0;
    if (!hive || !subKey)
        return ERROR_FILE_NOT_FOUND;
    snprintf(key, sizeof key, "%s\\%s", hive, subKey);
    if (!lookup(key, NULL, NULL, 0))
        return ERROR_FILE_NOT_FOUND;
    for (i = 0; i < MAX_KEYS; i++)
    {
        if (!keys[i][0])
        {
            snprintf(keys[i], sizeof keys[i], "%s", key);
            *phkResult = i + 1;
            return ERROR_SUCCESS;
        }
    }
    return ERROR_FILE_NOT_FOUND;
}

uint32_t RegCloseKey(uintptr_t hKey)
{
    if (hKey < 1 || hKey > MAX_KEYS)
        return ERROR_FILE_NOT_FOUND;
    keys[hKey - 1][0] = '\0';
    return ERROR_SUCCESS;
}

int32_t RegQueryValueEx(uintptr_t hKey, const char *valueName, int32_t reserved, uint32_t *type, char *data, uint32_t *cbData)
{
    char value[4096];
    uint32_t needed;

    if (hKey < 1 || hKey > MAX_KEYS || !keys[hKey - 1][0])
        return ERROR_FILE_NOT_FOUND;
    if (!lookup(keys[hKey - 1], valueName ? valueName : "", value, sizeof value))
        return ERROR_FILE_NOT_FOUND;
    needed = (uint32_t)strlen(value) + 1;
    if (type)
        *type = REG_SZ;
    if (data && cbData && *cbData < needed)
    {
        *cbData = needed;
        return ERROR_MORE_DATA;
    }
    if (data)
        memcpy(data, value, needed);
    if (cbData)
        *cbData = needed;
    return ERROR_SUCCESS;
}

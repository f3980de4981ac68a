/* Stand-in for the Windows API calls of SQL administration (user32 and kernel32) under Mono on Linux.
   Mapped by <dllmap> in the program's App.config; built with gcc by the build.
   Left undone here: SendMessage answers 0, so the SQL window's line:column readout stays 1:1; and with
   AllowOnlyOneCopy set a second copy of the program still starts on its own, because Mono shares no named
   mutex between processes and no window message reaches the first copy. */
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

/* RegisterWindowMessage: each name gets its own id from 0xC000 up, the same id for the same name. */
static char *names[256];
static int count = 0;

int RegisterWindowMessage(const char *name)
{
    int i;
    for (i = 0; i < count; i++)
        if (strcmp(names[i], name) == 0)
            return 0xC000 + i;
    if (count == 256)
        return 0;
    names[count] = strdup(name);
    return 0xC000 + count++;
}

/* No window of another program can be reached from this host: messages to them return 0. */
int PostMessage(void *hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }
intptr_t SendMessage(void *hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }

/* LocalAlloc/LocalFree: zeroed memory of the asked size. */
void *LocalAlloc(int flags, intptr_t bytes) { return calloc(1, (size_t)bytes); }
void *LocalFree(void *mem) { free(mem); return NULL; }

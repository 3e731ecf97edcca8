/*
 * Stand-in for MAPI32.DLL, the Windows mail client's Simple MAPI.
 *
 * MAPISendMail sends nothing: it writes the message it is handed into the folder that
 * STANDIN_OUTBOX names, else `outbox` in the current folder (created where missing), one new
 * file a message (mail-<time>-<pid>-<n>.txt), with the lines To: (Cc:/Bcc: for those recipient
 * classes), Subject:, Body: and one Attachment: line per attachment path, and returns 0
 * (SUCCESS_SUCCESS). The structs are the Simple MAPI ANSI ones with natural C alignment, as a
 * C# caller marshals them with [StructLayout(LayoutKind.Sequential)], uint and IntPtr/string.
 *
 * Build: gcc -shared -fPIC -O2 -o MAPI32.DLL MAPI32.c
 */
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define MAPI_E_FAILURE 2

typedef struct {
    uint32_t ulReserved;
    uint32_t ulRecipClass; /* 0 originator, 1 to, 2 cc, 3 bcc */
    char *lpszName;
    char *lpszAddress;
    uint32_t ulEIDSize;
    void *lpEntryID;
} MapiRecipDesc;

typedef struct {
    uint32_t ulReserved;
    uint32_t flFlags;
    uint32_t nPosition;
    char *lpszPathName;
    char *lpszFileName;
    void *lpFileType;
} MapiFileDesc;

typedef struct {
    uint32_t ulReserved;
    char *lpszSubject;
    char *lpszNoteText;
    char *lpszMessageType;
    char *lpszDateReceived;
    char *lpszConversationID;
    uint32_t flFlags;
    void *lpOriginator;
    uint32_t nRecipCount;
    MapiRecipDesc *lpRecips;
    uint32_t nFileCount;
    MapiFileDesc *lpFiles;
} MapiMessage;

/* mkdir -p */
static int make_dirs(const char *dir)
{
    char path[4096];
    size_t i, n = strlen(dir);
    if (n == 0 || n >= sizeof path) return -1;
    memcpy(path, dir, n + 1);
    for (i = 1; i <= n; i++)
        if (path[i] == '/' || path[i] == 0) {
            char c = path[i];
            path[i] = 0;
            if (mkdir(path, 0777) != 0 && errno != EEXIST) return -1;
            path[i] = c;
        }
    return 0;
}

uint32_t MAPISendMail(uintptr_t session, uintptr_t uiParam, MapiMessage *msg, uint32_t flags,
                      uint32_t reserved)
{
    static unsigned counter;
    static const char *classes[] = { "From", "To", "Cc", "Bcc" };
    const char *dir = getenv("STANDIN_OUTBOX");
    char path[4200];
    FILE *f = NULL;
    uint32_t i;
    int fd = -1, tries;
    (void)session; (void)uiParam; (void)flags; (void)reserved;
    if (!dir || !*dir) dir = "outbox";
    if (!msg || make_dirs(dir) != 0) return MAPI_E_FAILURE;
    for (tries = 0; fd < 0 && tries < 1000; tries++) {
        snprintf(path, sizeof path, "%s/mail-%ld-%d-%u.txt", dir, (long)time(NULL), (int)getpid(),
                 ++counter);
        fd = open(path, O_WRONLY | O_CREAT | O_EXCL, 0666);
    }
    if (fd < 0 || !(f = fdopen(fd, "w"))) { if (fd >= 0) close(fd); return MAPI_E_FAILURE; }
    for (i = 0; msg->lpRecips && i < msg->nRecipCount; i++) {
        MapiRecipDesc *r = &msg->lpRecips[i];
        const char *a = r->lpszAddress ? r->lpszAddress : r->lpszName ? r->lpszName : "";
        fprintf(f, "%s: %s\n", classes[r->ulRecipClass < 4 ? r->ulRecipClass : 1], a);
    }
    fprintf(f, "Subject: %s\n", msg->lpszSubject ? msg->lpszSubject : "");
    fprintf(f, "Body: %s\n", msg->lpszNoteText ? msg->lpszNoteText : "");
    for (i = 0; msg->lpFiles && i < msg->nFileCount; i++)
        if (msg->lpFiles[i].lpszPathName)
            fprintf(f, "Attachment: %s\n", msg->lpFiles[i].lpszPathName);
    return fclose(f) == 0 ? 0 : MAPI_E_FAILURE;
}

/*
 * Stand-in for the mail client's MAPI32.DLL (Simple MAPI), for machines with no mail client.
 * It exports MAPISendMail and, instead of opening a compose window, writes each message it is
 * given as one text file into the outbox folder named by the environment variable MAPI_OUTBOX
 * (default /tmp/mapi-outbox): subject, body, To and CC addresses, attachment paths.
 * The programs' .config files map MAPI32.DLL to this library with Mono's dllmap.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/time.h>
#include <unistd.h>

typedef struct
{
    uint32_t reserved;
    uint32_t recipClass;
    char *name;
    char *address;
    uint32_t eIDSize;
    void *entryID;
} MapiRecipDesc;

typedef struct
{
    uint32_t reserved;
    uint32_t flags;
    uint32_t position;
    char *pathName;
    char *fileName;
    void *fileType;
} MapiFileDesc;

typedef struct
{
    uint32_t reserved;
    char *subject;
    char *noteText;
    char *messageType;
    char *dateReceived;
    char *conversationID;
    uint32_t flags;
    MapiRecipDesc *originator;
    uint32_t recipCount;
    MapiRecipDesc *recips;
    uint32_t fileCount;
    MapiFileDesc *files;
} MapiMessage;

#define SUCCESS_SUCCESS 0
#define MAPI_E_FAILURE 2
#define MAPI_TO 1
#define MAPI_CC 2

static const char *text(const char *s)
{
    return s ? s : "";
}

static const char *address(const MapiRecipDesc *r)
{
    const char *a = r->address ? r->address : r->name;
    if (a && strncmp(a, "SMTP:", 5) == 0)
        a += 5;
    return text(a);
}

uint32_t MAPISendMail(uintptr_t session, uintptr_t uiParam, MapiMessage *message, uint32_t flags, uint32_t reserved)
{
    const char *outbox = getenv("MAPI_OUTBOX");
    char path[4096];
    struct timeval now;
    FILE *f;
    uint32_t i;

    if (!message)
        return MAPI_E_FAILURE;
    if (!outbox || !*outbox)
        outbox = "/tmp/mapi-outbox";
    mkdir(outbox, 0777);
    gettimeofday(&now, NULL);
    snprintf(path, sizeof path, "%s/message-%ld%06ld-%d.txt", outbox, (long)now.tv_sec, (long)now.tv_usec, (int)getpid());
    f = fopen(path, "w");
    if (!f)
        return MAPI_E_FAILURE;
    fprintf(f, "Subject: %s\n", text(message->subject));
    for (i = 0; i < message->recipCount; i++)
        fprintf(f, "%s: %s\n", message->recips[i].recipClass == MAPI_CC ? "CC" : "To", address(&message->recips[i]));
    for (i = 0; i < message->fileCount; i++)
        fprintf(f, "Attachment: %s\n", text(message->files[i].pathName));
    fprintf(f, "Flags: %u\n\n%s\n", flags, text(message->noteText));
    return fclose(f) == 0 ? SUCCESS_SUCCESS : MAPI_E_FAILURE;
}

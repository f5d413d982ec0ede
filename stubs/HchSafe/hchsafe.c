/* Stand-in for the native account-security library HchSafe.dll that DRARELOR.KDGJPrint's
   Utilities/YCH/YchClientHelp.Report calls (GetSessionId, SyncReportActionV2), written from those calls.
   A plain stand-in: it hands out a session id made from the process id and time and accepts every
   reported action (returns 0). The byte arrays it is handed carry no length or terminator, so it reads none of them. */
#include <stdio.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

int GetSessionId(unsigned char *result, int *size)
{
    char id[64];
    int n = snprintf(id, sizeof id, "session-%ld-%ld", (long)getpid(), (long)time(NULL));
    if (result == NULL || size == NULL || *size <= n)
        return 1;
    memcpy(result, id, (size_t)n + 1);
    *size = n;
    return 0;
}

int SyncReportActionV2(const unsigned char *session, const unsigned char *appId, const unsigned char *param)
{
    (void)session;
    (void)appId;
    (void)param;
    return 0;
}

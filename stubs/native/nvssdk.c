/*
 * Stand-in for the camera SDK "TianDyNetSDK\NVSSDK.dll" that src/DevLiveVideo.cs P/Invokes
 * (type 1 cameras). No camera is rebuilt: it keeps the SDK state the app drives (startup, logons,
 * stream connections, display) and reports a finished logon through the registered main notify
 * callback from its own thread, as the app expects (WCM_LOGON_NOTIFY = 7, LOGON_SUCCESS = 0).
 * There is no stream and nothing is drawn. Written from the callers in DevLiveVideo.cs; layouts
 * match src/NetSdkTypes.cs. Results: 0 (or an id >= 0) on success, -1 on failure.
 * Exports: NetClient_SetPort, NetClient_SetMSGHandle, NetClient_Startup, NetClient_Cleanup,
 * NetClient_SetNotifyFunction_V4, NetClient_Logon, NetClient_Logoff, NetClient_StartRecv,
 * NetClient_StartCaptureData, NetClient_StartPlay, NetClient_StopPlay.
 */
#include <arpa/inet.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define WCM_LOGON_NOTIFY 7
#define LOGON_SUCCESS    0

#define MAX_LOGONS 256
#define MAX_CONNS  1024

/* CLIENTINFO in src/NetSdkTypes.cs (CharSet.Ansi: one byte per char, 288 bytes). */
typedef struct {
    int32_t m_iServerID;
    int32_t m_iChannelNo;
    char m_cNetFile[255];
    char m_cRemoteIP[16];
    int32_t m_iNetMode;
    int32_t m_iStreamNO;
} CLIENTINFO;

/* RECT in src/NetSdkTypes.cs, passed by value. */
typedef struct { int32_t left, top, right, bottom; } RECT;

typedef void (*MAIN_NOTIFY_V4)(uint32_t logonId, void *wParam, void *lParam, int32_t user);
typedef void (*RECVDATA_NOTIFY)(uint32_t id, const char *data, int32_t len);

struct logon { int used; uint32_t generation; char ip[64]; int port; };
struct conn { int used; uint32_t id; int32_t logon; int channel, netMode, stream;
              int capturing, playing; void *wnd; RECT show; };

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int started;
static int serverPort, clientPort;
static uint32_t msgId, paraMsg, alarmMsg;
static void *msgWnd;
static MAIN_NOTIFY_V4 mainNotify;
static void *alarmNotify, *paraNotify, *comNotify, *proxyNotify;
static struct logon logons[MAX_LOGONS];
static struct conn conns[MAX_CONNS];
static uint32_t nextConn = 1, generation = 1;

static struct conn *find_conn(uint32_t id)
{
    for (int i = 0; i < MAX_CONNS; i++)
        if (conns[i].used && conns[i].id == id)
            return &conns[i];
    return NULL;
}

int NetClient_SetPort(int iServerPort, int iClientPort)
{
    pthread_mutex_lock(&lock);
    serverPort = iServerPort; clientPort = iClientPort;
    pthread_mutex_unlock(&lock);
    return 0;
}

int NetClient_SetMSGHandle(uint32_t uiMessage, void *hWnd, uint32_t uiParaMsg, uint32_t uiAlarmMsg)
{
    pthread_mutex_lock(&lock);
    msgId = uiMessage; msgWnd = hWnd; paraMsg = uiParaMsg; alarmMsg = uiAlarmMsg;
    pthread_mutex_unlock(&lock);
    return 0;
}

int NetClient_Startup(void)
{
    pthread_mutex_lock(&lock);
    started = 1;
    pthread_mutex_unlock(&lock);
    return 0;
}

/* Drops every logon and connection; callbacks still pending are not delivered. */
int NetClient_Cleanup(void)
{
    pthread_mutex_lock(&lock);
    memset(logons, 0, sizeof logons);
    memset(conns, 0, sizeof conns);
    mainNotify = NULL;
    alarmNotify = paraNotify = comNotify = proxyNotify = NULL;
    started = 0;
    generation++;
    pthread_mutex_unlock(&lock);
    return 0;
}

int NetClient_SetNotifyFunction_V4(MAIN_NOTIFY_V4 main, void *alarm, void *para, void *com, void *proxy)
{
    pthread_mutex_lock(&lock);
    mainNotify = main; alarmNotify = alarm; paraNotify = para; comNotify = com; proxyNotify = proxy;
    pthread_mutex_unlock(&lock);
    return 0;
}

struct notify_job { int32_t id; uint32_t generation; };

/* Reports the logon shortly after NetClient_Logon returned, unless it was undone meanwhile. */
static void *logon_notify(void *arg)
{
    struct notify_job job = *(struct notify_job *)arg;
    free(arg);
    usleep(100 * 1000);
    pthread_mutex_lock(&lock);
    MAIN_NOTIFY_V4 cb = (logons[job.id].used && logons[job.id].generation == job.generation)
                        ? mainNotify : NULL;
    pthread_mutex_unlock(&lock);
    if (cb)
        cb((uint32_t)job.id, (void *)(intptr_t)WCM_LOGON_NOTIFY, (void *)(intptr_t)LOGON_SUCCESS, 0);
    return NULL;
}

/* Returns a logon id (>= 0) or -1; success is reported later through the main notify callback. */
int NetClient_Logon(const char *cProxy, const char *cIP, const char *cUserName,
                    const char *cPassword, const char *pcProID, int iPort)
{
    struct in_addr a;
    int32_t id = -1;
    (void)cProxy; (void)cUserName; (void)cPassword; (void)pcProID;
    pthread_mutex_lock(&lock);
    if (started && cIP && inet_pton(AF_INET, cIP, &a) == 1 && iPort > 0) {
        for (int i = 0; i < MAX_LOGONS; i++)
            if (!logons[i].used) { id = i; break; }
        if (id >= 0) {
            logons[id].used = 1;
            logons[id].generation = ++generation;
            strncpy(logons[id].ip, cIP, sizeof logons[id].ip - 1);
            logons[id].port = iPort;
        }
    }
    struct notify_job *job = NULL;
    if (id >= 0 && (job = malloc(sizeof *job)) != NULL) {
        job->id = id;
        job->generation = logons[id].generation;
    }
    pthread_mutex_unlock(&lock);
    if (job) {
        pthread_t t;
        if (pthread_create(&t, NULL, logon_notify, job) == 0) pthread_detach(t);
        else free(job);
    }
    return id;
}

/* Logs off and closes the connections of that logon. */
int NetClient_Logoff(int iLogonID)
{
    int r = -1;
    pthread_mutex_lock(&lock);
    if (iLogonID >= 0 && iLogonID < MAX_LOGONS && logons[iLogonID].used) {
        for (int i = 0; i < MAX_CONNS; i++)
            if (conns[i].used && conns[i].logon == iLogonID)
                conns[i].used = 0;
        logons[iLogonID].used = 0;
        r = 0;
    }
    pthread_mutex_unlock(&lock);
    return r;
}

/* Opens a stream connection for cltInfo->m_iServerID and writes its id to *uiConID. */
int NetClient_StartRecv(uint32_t *uiConID, CLIENTINFO *cltInfo, RECVDATA_NOTIFY cbkDataArrive)
{
    int r = -1;
    (void)cbkDataArrive;
    pthread_mutex_lock(&lock);
    int32_t lg = cltInfo ? cltInfo->m_iServerID : -1;
    if (started && uiConID && lg >= 0 && lg < MAX_LOGONS && logons[lg].used && cltInfo->m_iChannelNo >= 0) {
        for (int i = 0; i < MAX_CONNS; i++)
            if (!conns[i].used) {
                struct conn *c = &conns[i];
                memset(c, 0, sizeof *c);
                c->used = 1;
                c->id = nextConn++;
                c->logon = lg;
                c->channel = cltInfo->m_iChannelNo;
                c->netMode = cltInfo->m_iNetMode;
                c->stream = cltInfo->m_iStreamNO;
                *uiConID = c->id;
                r = 0;
                break;
            }
    }
    pthread_mutex_unlock(&lock);
    return r;
}

int NetClient_StartCaptureData(uint32_t uiConID)
{
    pthread_mutex_lock(&lock);
    struct conn *c = find_conn(uiConID);
    if (c) c->capturing = 1;
    pthread_mutex_unlock(&lock);
    return c ? 0 : -1;
}

int NetClient_StartPlay(uint32_t uiConID, void *hWnd, RECT rcShow, uint32_t iDecflag)
{
    (void)iDecflag;
    pthread_mutex_lock(&lock);
    struct conn *c = find_conn(uiConID);
    if (c) { c->playing = 1; c->wnd = hWnd; c->show = rcShow; }
    pthread_mutex_unlock(&lock);
    return c ? 0 : -1;
}

/* Stops the display; the connection stays open until its logon ends. */
int NetClient_StopPlay(uint32_t uiConID)
{
    pthread_mutex_lock(&lock);
    struct conn *c = find_conn(uiConID);
    if (c) c->playing = 0;
    pthread_mutex_unlock(&lock);
    return c ? 0 : -1;
}

/*
 * Stand-in for the camera SDK "HCNetSDK\HCNetSDK.dll" that src/DevLiveVideo.cs P/Invokes
 * (type 0 cameras). No camera is rebuilt: it keeps the SDK state the app drives (init, logins,
 * previews, draw callbacks) and writes a generated JPEG picture for a snapshot. There is no
 * video, so the draw callback is stored but never called (it would need a real device context).
 * Written from the callers in DevLiveVideo.cs; layouts match src/NetSdkTypes.cs.
 * Exports: NET_DVR_Init, NET_DVR_SetConnectTime, NET_DVR_Cleanup, NET_DVR_Login_V30,
 * NET_DVR_RealPlay_V30, NET_DVR_StopRealPlay, NET_DVR_Logout_V30, NET_DVR_GetLastError,
 * NET_DVR_CaptureJPEGPicture, NET_DVR_RigisterDrawFun. BOOL is a 4-byte int (TRUE = 1).
 */
#include <arpa/inet.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* Error codes returned by NET_DVR_GetLastError (this stand-in's own numbering). */
#define ERR_NONE        0
#define ERR_NOT_INIT    1   /* NET_DVR_Init was not called, or NET_DVR_Cleanup ran since */
#define ERR_PARAM       2   /* missing or malformed argument (address, channel, file name) */
#define ERR_USER        3   /* unknown login id */
#define ERR_HANDLE      4   /* unknown preview handle */
#define ERR_FILE        5   /* the picture file could not be written */
#define ERR_FULL        6   /* no free login or preview slot */

#define MAX_USERS 32
#define MAX_PLAYS 64

/* NET_DVR_CLIENTINFO in src/NetSdkTypes.cs (24 bytes). */
typedef struct {
    int32_t lChannel;
    int32_t lLinkMode;
    void *hPlayWnd;
    const char *sMultiCastIP;
} NET_DVR_CLIENTINFO;

/* NET_DVR_JPEGPARA in src/NetSdkTypes.cs (4 bytes). */
typedef struct {
    uint16_t wPicSize;
    uint16_t wPicQuality;
} NET_DVR_JPEGPARA;

typedef void (*DRAWFUN)(int32_t lRealHandle, void *hDc, uint32_t dwUser);
typedef void (*REALDATACALLBACK)(int32_t lRealHandle, uint32_t dwDataType, void *pBuffer,
                                 uint32_t dwBufSize, void *pUser);

struct user { int used; char ip[64]; uint16_t port; char name[64]; };
struct play { int used; int32_t handle; int32_t user; int32_t channel; void *wnd;
              DRAWFUN draw; uint32_t drawUser; };

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int initialised;
static uint32_t waitTime = 5000, tryTimes = 1;
static uint32_t lastError;
static struct user users[MAX_USERS];
static struct play plays[MAX_PLAYS];
static int32_t nextHandle = 1;

static int fail(uint32_t code) { lastError = code; return 0; }
static int ok(void) { lastError = ERR_NONE; return 1; }

static int user_valid(int32_t id) { return id >= 0 && id < MAX_USERS && users[id].used; }

static struct play *find_play(int32_t handle)
{
    for (int i = 0; i < MAX_PLAYS; i++)
        if (plays[i].used && plays[i].handle == handle)
            return &plays[i];
    return NULL;
}

int NET_DVR_Init(void)
{
    pthread_mutex_lock(&lock);
    initialised = 1;
    int r = ok();
    pthread_mutex_unlock(&lock);
    return r;
}

int NET_DVR_SetConnectTime(uint32_t dwWaitTime, uint32_t dwTryTimes)
{
    pthread_mutex_lock(&lock);
    int r;
    if (!initialised) r = fail(ERR_NOT_INIT);
    else { waitTime = dwWaitTime; tryTimes = dwTryTimes; r = ok(); }
    pthread_mutex_unlock(&lock);
    return r;
}

/* Releases every login and preview; the next use needs NET_DVR_Init again. */
int NET_DVR_Cleanup(void)
{
    pthread_mutex_lock(&lock);
    int r;
    if (!initialised) r = fail(ERR_NOT_INIT);
    else {
        memset(users, 0, sizeof users);
        memset(plays, 0, sizeof plays);
        initialised = 0;
        r = ok();
    }
    pthread_mutex_unlock(&lock);
    return r;
}

/* Returns a login id (>= 0) or -1. The address must be an IPv4 literal; lpDeviceInfo may be NULL. */
int32_t NET_DVR_Login_V30(const char *sDVRIP, uint16_t wDVRPort, const char *sUserName,
                          const char *sPassword, void *lpDeviceInfo)
{
    struct in_addr a;
    int32_t id = -1;
    (void)sPassword; (void)lpDeviceInfo;
    pthread_mutex_lock(&lock);
    if (!initialised) fail(ERR_NOT_INIT);
    else if (!sDVRIP || inet_pton(AF_INET, sDVRIP, &a) != 1 || wDVRPort == 0) fail(ERR_PARAM);
    else {
        for (int i = 0; i < MAX_USERS; i++)
            if (!users[i].used) { id = i; break; }
        if (id < 0) fail(ERR_FULL);
        else {
            users[id].used = 1;
            snprintf(users[id].ip, sizeof users[id].ip, "%s", sDVRIP);
            users[id].port = wDVRPort;
            snprintf(users[id].name, sizeof users[id].name, "%s", sUserName ? sUserName : "");
            ok();
        }
    }
    pthread_mutex_unlock(&lock);
    return id;
}

/* Returns a preview handle (>= 1) or -1. The data callback gets nothing: there is no stream. */
int32_t NET_DVR_RealPlay_V30(int32_t lUserID, NET_DVR_CLIENTINFO *lpClientInfo,
                             REALDATACALLBACK cb, void *pUser, int bBlocked)
{
    int32_t h = -1;
    (void)cb; (void)pUser; (void)bBlocked;
    pthread_mutex_lock(&lock);
    if (!initialised) fail(ERR_NOT_INIT);
    else if (!user_valid(lUserID)) fail(ERR_USER);
    else if (!lpClientInfo || lpClientInfo->lChannel < 0) fail(ERR_PARAM);
    else {
        struct play *p = NULL;
        for (int i = 0; i < MAX_PLAYS; i++)
            if (!plays[i].used) { p = &plays[i]; break; }
        if (!p) fail(ERR_FULL);
        else {
            memset(p, 0, sizeof *p);
            p->used = 1;
            p->handle = h = nextHandle++;
            p->user = lUserID;
            p->channel = lpClientInfo->lChannel;
            p->wnd = lpClientInfo->hPlayWnd;
            ok();
        }
    }
    pthread_mutex_unlock(&lock);
    return h;
}

int NET_DVR_StopRealPlay(int32_t lRealHandle)
{
    pthread_mutex_lock(&lock);
    int r;
    struct play *p = initialised ? find_play(lRealHandle) : NULL;
    if (!initialised) r = fail(ERR_NOT_INIT);
    else if (!p) r = fail(ERR_HANDLE);
    else { p->used = 0; r = ok(); }
    pthread_mutex_unlock(&lock);
    return r;
}

/* Logs out and ends the previews still open under that login. */
int NET_DVR_Logout_V30(int32_t lUserID)
{
    pthread_mutex_lock(&lock);
    int r;
    if (!initialised) r = fail(ERR_NOT_INIT);
    else if (!user_valid(lUserID)) r = fail(ERR_USER);
    else {
        for (int i = 0; i < MAX_PLAYS; i++)
            if (plays[i].used && plays[i].user == lUserID)
                plays[i].used = 0;
        users[lUserID].used = 0;
        r = ok();
    }
    pthread_mutex_unlock(&lock);
    return r;
}

uint32_t NET_DVR_GetLastError(void)
{
    pthread_mutex_lock(&lock);
    uint32_t e = lastError;
    pthread_mutex_unlock(&lock);
    return e;
}

/* Stores (or, with NULL, removes) the overlay callback of a preview. */
int NET_DVR_RigisterDrawFun(int32_t lRealHandle, DRAWFUN fDrawFun, uint32_t dwUser)
{
    pthread_mutex_lock(&lock);
    int r;
    struct play *p = initialised ? find_play(lRealHandle) : NULL;
    if (!initialised) r = fail(ERR_NOT_INIT);
    else if (!p) r = fail(ERR_HANDLE);
    else { p->draw = fDrawFun; p->drawUser = dwUser; r = ok(); }
    pthread_mutex_unlock(&lock);
    return r;
}

/* ---- JPEG writer: baseline, one grey component, every 8x8 block of one tone ---- */

struct bits { FILE *f; uint32_t acc; int n; };

static void put_bits(struct bits *b, uint32_t code, int len)
{
    for (int i = len - 1; i >= 0; i--) {
        b->acc = (b->acc << 1) | ((code >> i) & 1);
        if (++b->n == 8) {
            fputc((int)b->acc, b->f);
            if (b->acc == 0xFF) fputc(0, b->f);     /* byte stuffing */
            b->acc = 0; b->n = 0;
        }
    }
}

static void put16(FILE *f, int v) { fputc(v >> 8, f); fputc(v & 0xFF, f); }

/* Writes a 352 x 288 test picture (flat 8x8 blocks, so only DC terms); returns 0 on success. */
static int write_jpeg(const char *path, int quality)
{
    enum { W = 352, H = 288, BW = W / 8, BH = H / 8 };
    /* DC table of JPEG Annex K (luminance): code counts per length 1..16, symbols 0..11. */
    static const uint8_t dcBits[16] = { 0, 1, 5, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0 };
    /* AC table with the single symbol 0x00 (end of block), code "0". */
    static const uint8_t acBits[16] = { 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
    uint16_t dcCode[12]; int dcLen[12];
    int q = quality == 0 ? 1 : quality == 1 ? 2 : 4;   /* 0 best, 1 better, 2 average */

    for (int len = 1, code = 0, sym = 0; len <= 16; len++, code <<= 1)
        for (int k = 0; k < dcBits[len - 1]; k++, sym++, code++) { dcCode[sym] = code; dcLen[sym] = len; }

    FILE *f = fopen(path, "wb");
    if (!f) return -1;
    put16(f, 0xFFD8);                                   /* SOI */
    put16(f, 0xFFE0); put16(f, 16);                     /* APP0 JFIF 1.01, no density */
    fwrite("JFIF\0\1\1\0\0\1\0\1\0\0", 1, 14, f);
    put16(f, 0xFFDB); put16(f, 67); fputc(0, f);        /* DQT: table 0, all steps q */
    for (int i = 0; i < 64; i++) fputc(q, f);
    put16(f, 0xFFC0); put16(f, 11); fputc(8, f);        /* SOF0 */
    put16(f, H); put16(f, W); fputc(1, f); fputc(1, f); fputc(0x11, f); fputc(0, f);
    put16(f, 0xFFC4); put16(f, 3 + 16 + 12); fputc(0x00, f);   /* DHT DC 0 */
    fwrite(dcBits, 1, 16, f);
    for (int i = 0; i < 12; i++) fputc(i, f);
    put16(f, 0xFFC4); put16(f, 3 + 16 + 1); fputc(0x10, f);    /* DHT AC 0 */
    fwrite(acBits, 1, 16, f); fputc(0, f);
    put16(f, 0xFFDA); put16(f, 8); fputc(1, f); fputc(1, f); fputc(0x00, f);  /* SOS */
    fputc(0, f); fputc(63, f); fputc(0, f);

    struct bits b = { f, 0, 0 };
    int prev = 0;
    for (int by = 0; by < BH; by++)
        for (int bx = 0; bx < BW; bx++) {
            /* a diagonal ramp with a checker of 32-pixel squares over it */
            int tone = 32 + (bx + by) * 190 / (BW + BH) + (((bx / 4) + (by / 4)) & 1 ? 30 : 0);
            int dc = (8 * (tone - 128)) / q;            /* DC of a flat block */
            int diff = dc - prev, mag = diff < 0 ? -diff : diff, cat = 0;
            prev = dc;
            while (mag >> cat) cat++;
            put_bits(&b, dcCode[cat], dcLen[cat]);
            if (cat) put_bits(&b, diff < 0 ? (uint32_t)(diff + (1 << cat) - 1) : (uint32_t)diff, cat);
            put_bits(&b, 0, 1);                         /* end of block: no AC terms */
        }
    if (b.n) put_bits(&b, 0x7F, 8 - b.n);               /* pad with one bits */
    put16(f, 0xFFD9);                                   /* EOI */
    return fclose(f) == 0 ? 0 : -1;
}

/* Writes a picture of the login's channel to sPicFileName; '\' in the name counts as '/'. */
int NET_DVR_CaptureJPEGPicture(int32_t lUserID, int32_t lChannel, NET_DVR_JPEGPARA *lpJpegPara,
                               const char *sPicFileName)
{
    pthread_mutex_lock(&lock);
    int r;
    if (!initialised) r = fail(ERR_NOT_INIT);
    else if (!user_valid(lUserID)) r = fail(ERR_USER);
    else if (!lpJpegPara || !sPicFileName || !*sPicFileName || lChannel < 0) r = fail(ERR_PARAM);
    else {
        char *path = strdup(sPicFileName);
        for (char *c = path; *c; c++)
            if (*c == '\\') *c = '/';
        r = write_jpeg(path, lpJpegPara->wPicQuality) == 0 ? ok() : fail(ERR_FILE);
        free(path);
    }
    pthread_mutex_unlock(&lock);
    return r;
}

/*
 * Stand-in for the Windows "winmm.dll" call sndPlaySound that src/FrmIpCall.cs makes for the
 * ring tone. There is no sound output: it checks the named file is a RIFF/WAVE file, keeps it as
 * the current sound (with the loop flag) until sndPlaySound(NULL, ...) stops it, and reports the
 * result as Windows does (TRUE; FALSE only for a missing file with SND_NODEFAULT).
 * Signature as the app declares it: long sndPlaySound(string name, UInt32 flags).
 */
#include <pthread.h>
#include <stdio.h>
#include <string.h>

#define SND_NODEFAULT 0x0002
#define SND_LOOP      0x0008

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static char current[1024];      /* file being "played", "" for none, "*" for the default sound */
static int looping;

static int is_wave(const char *name)
{
    unsigned char h[12];
    FILE *f = fopen(name, "rb");
    if (!f) return 0;
    size_t n = fread(h, 1, sizeof h, f);
    fclose(f);
    return n == sizeof h && memcmp(h, "RIFF", 4) == 0 && memcmp(h + 8, "WAVE", 4) == 0;
}

long sndPlaySound(const char *name, unsigned int flags)
{
    long r = 1;
    pthread_mutex_lock(&lock);
    if (!name) {
        current[0] = 0;                                 /* stop whatever plays */
        looping = 0;
    } else if (is_wave(name)) {
        snprintf(current, sizeof current, "%s", name);
        looping = (flags & SND_LOOP) != 0;
    } else if (flags & SND_NODEFAULT) {
        r = 0;
    } else {
        strcpy(current, "*");                          /* the system default sound */
        looping = 0;
    }
    pthread_mutex_unlock(&lock);
    return r;
}

/*
 * Stand-in for "audio_api.dll", the intercom audio library that src/FrmIpCall.cs drives when a
 * call is answered: start_session (send to the device) + play_IpTalkEncoder, start_rev_session
 * (listen on the talk port) + play_IpTalkDecoder, and stop_session for each handle.
 * There is no microphone or speaker here: the sending session sends silence as 16-bit 8 kHz mono
 * PCM, one 20 ms datagram (320 bytes) at a time, to addr:port; the receiving session binds
 * UDP port `port` and reads and drops what arrives. Handles are checked against the open sessions,
 * so stopping a NULL, unknown or already stopped handle returns -1 instead of crashing.
 */
#include <arpa/inet.h>
#include <netinet/in.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <time.h>
#include <unistd.h>

#define FRAME_BYTES 320     /* 20 ms of 8 kHz 16-bit mono */

struct session {
    struct session *next;
    int fd;
    int receiving;          /* 0: sends to peer, 1: receives on its port */
    struct sockaddr_in peer;
    pthread_t thread;
    int started;
    volatile int running;
    unsigned long packets;  /* datagrams sent or received */
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static struct session *sessions;

static struct session *add_session(int fd, int receiving)
{
    struct session *s = calloc(1, sizeof *s);
    if (!s) { close(fd); return NULL; }
    s->fd = fd;
    s->receiving = receiving;
    pthread_mutex_lock(&lock);
    s->next = sessions;
    sessions = s;
    pthread_mutex_unlock(&lock);
    return s;
}

static int is_open(struct session *h)
{
    for (struct session *s = sessions; s; s = s->next)
        if (s == h) return 1;
    return 0;
}

/* Opens a sending session to addr:port. Returns NULL when addr is not an IPv4 address. */
void *start_session(const char *addr, uint16_t port)
{
    struct sockaddr_in peer = { .sin_family = AF_INET, .sin_port = htons(port) };
    if (!addr || inet_pton(AF_INET, addr, &peer.sin_addr) != 1 || port == 0) return NULL;
    int fd = socket(AF_INET, SOCK_DGRAM, 0);
    if (fd < 0) return NULL;
    struct session *s = add_session(fd, 0);
    if (s) s->peer = peer;
    return s;
}

/* Opens a receiving session on UDP `port` (on addr, or on all addresses when addr is NULL). */
void *start_rev_session(const char *addr, uint16_t port)
{
    struct sockaddr_in local = { .sin_family = AF_INET, .sin_port = htons(port),
                                 .sin_addr.s_addr = htonl(INADDR_ANY) };
    if (addr && inet_pton(AF_INET, addr, &local.sin_addr) != 1) return NULL;
    int fd = socket(AF_INET, SOCK_DGRAM, 0);
    if (fd < 0) return NULL;
    int one = 1;
    setsockopt(fd, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
    if (bind(fd, (struct sockaddr *)&local, sizeof local) != 0) { close(fd); return NULL; }
    return add_session(fd, 1);
}

static void *encoder(void *arg)
{
    struct session *s = arg;
    static const unsigned char silence[FRAME_BYTES];
    struct timespec tick = { 0, 20 * 1000 * 1000 };
    while (s->running) {
        if (sendto(s->fd, silence, sizeof silence, 0, (struct sockaddr *)&s->peer, sizeof s->peer) > 0)
            s->packets++;
        nanosleep(&tick, NULL);
    }
    return NULL;
}

static void *decoder(void *arg)
{
    struct session *s = arg;
    unsigned char buf[2048];
    struct pollfd p = { .fd = s->fd, .events = POLLIN };
    while (s->running)
        if (poll(&p, 1, 100) > 0 && recv(s->fd, buf, sizeof buf, 0) >= 0)
            s->packets++;
    return NULL;
}

static int start_thread(struct session *h, int receiving, void *(*fn)(void *))
{
    int r = -1;
    pthread_mutex_lock(&lock);
    if (is_open(h) && h->receiving == receiving && !h->started) {
        h->running = 1;
        if (pthread_create(&h->thread, NULL, fn, h) == 0) { h->started = 1; r = 0; }
        else h->running = 0;
    }
    pthread_mutex_unlock(&lock);
    return r;
}

int32_t play_IpTalkEncoder(void *handler) { return start_thread(handler, 0, encoder); }

int32_t play_IpTalkDecoder(void *handler) { return start_thread(handler, 1, decoder); }

/* Stops the session's thread, closes its socket and forgets the handle. */
int32_t stop_session(void *handler)
{
    struct session *s = NULL;
    pthread_mutex_lock(&lock);
    for (struct session **pp = &sessions; *pp; pp = &(*pp)->next)
        if (*pp == handler) { s = *pp; *pp = s->next; break; }
    pthread_mutex_unlock(&lock);
    if (!s) return -1;
    s->running = 0;
    if (s->started) pthread_join(s->thread, NULL);
    close(s->fd);
    free(s);
    return 0;
}

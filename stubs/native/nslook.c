/*
 * Stand-in for "TianDyNetSDK\NSLook.dll", which src/DevLiveVideo.cs starts next to the NVSSDK
 * for type 1 cameras. The app only calls NSLook_Startup; this records that the library was
 * started and reports success (0).
 */
#include <pthread.h>

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int startups;

int NSLook_Startup(void)
{
    pthread_mutex_lock(&lock);
    startups++;
    pthread_mutex_unlock(&lock);
    return 0;
}

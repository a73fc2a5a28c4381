/* Stand-in for the SDRplay device library (sdrplay_api), which the panadapters ScopeForm and
 * SpectrumForm load by DllImport. It reports one device, an RSP1 with serial STANDIN0001, and
 * once initialised hands the stream callback the samples of the file named by the environment
 * variable SDRPLAY_STANDIN_IQ: interleaved I and Q, 16-bit little-endian, played over and over at
 * SDRPLAY_STANDIN_RATE samples a second (2000000 when unset). With no file it streams nothing.
 * An update's gain, frequency and sample-rate changes are reported with the next block (at once
 * when nothing streams), a gain change also as an event. The device's parameter blocks are
 * memory the callers read and write; the stand-in does not interpret them.
 * Built by RadioControl.csproj (target BuildSdrplayStandIn) into libsdrplay_api.so beside the program. */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef void (*stream_cb)(short *xi, short *xq, void *params, unsigned int numSamples, unsigned int reset, void *ctx);
typedef void (*event_cb)(int eventId, int tuner, void *params, void *ctx);

typedef struct {
    char serNo[64];
    unsigned char hwVer;
    int tuner;
    int rspDuoMode;
    double rspDuoSampleFreq;
    void *dev;
} device_t;

typedef struct {
    unsigned int firstSampleNum;
    int grChanged;
    int rfChanged;
    int fsChanged;
    unsigned int numSamples;
} stream_params_t;

typedef struct {
    stream_cb streamA;
    stream_cb streamB;
    event_cb event;
} callbacks_t;

typedef struct {
    void *devParams;
    void *rxChannelA;
    void *rxChannelB;
} device_params_t;

enum { Success = 0, Fail = 1, InvalidParam = 2, NotInitialised = 10 };
enum { UpdateFs = 0x1, UpdateGr = 0x8000, UpdateFrf = 0x20000 };
enum { BlockSamples = 1024 };

static unsigned char block_dev[4096], block_a[4096], block_b[4096];
static device_params_t params = { block_dev, block_a, block_b };
static int device_handle;
static callbacks_t callbacks;
static void *callback_context;
static pthread_t stream_thread;
static int streaming, initialised;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int pending_gr, pending_rf, pending_fs;
static unsigned int sample_number;

int sdrplay_api_Open(void) { return Success; }
int sdrplay_api_Close(void) { return Success; }
int sdrplay_api_LockDeviceApi(void) { return Success; }
int sdrplay_api_UnlockDeviceApi(void) { return Success; }
int sdrplay_api_DebugEnable(void *dev, unsigned int enable) { (void)dev; (void)enable; return Success; }
int sdrplay_api_ReleaseDevice(device_t *device) { (void)device; return Success; }

int sdrplay_api_ApiVersion(float *version)
{
    if (!version)
        return InvalidParam;
    *version = 3.07f;
    return Success;
}

const char *sdrplay_api_GetErrorString(int error)
{
    static char text[32];
    snprintf(text, sizeof text, "error %d", error);
    return text;
}

int sdrplay_api_GetDevices(device_t *devices, unsigned int *count, unsigned int max)
{
    if (!devices || !count)
        return InvalidParam;
    *count = 0;
    if (max < 1)
        return Success;
    memset(&devices[0], 0, sizeof devices[0]);
    strcpy(devices[0].serNo, "STANDIN0001");
    devices[0].hwVer = 1;
    devices[0].tuner = 1;
    devices[0].dev = &device_handle;
    *count = 1;
    return Success;
}

int sdrplay_api_SelectDevice(device_t *device)
{
    if (!device)
        return InvalidParam;
    device->dev = &device_handle;
    return Success;
}

int sdrplay_api_GetDeviceParams(void *dev, device_params_t **out)
{
    (void)dev;
    if (!out)
        return InvalidParam;
    *out = &params;
    return Success;
}

static void take_pending(stream_params_t *p)
{
    pthread_mutex_lock(&lock);
    p->grChanged = pending_gr;
    p->rfChanged = pending_rf;
    p->fsChanged = pending_fs;
    pending_gr = pending_rf = pending_fs = 0;
    pthread_mutex_unlock(&lock);
}

static void sleep_until(struct timespec *due)
{
    while (clock_nanosleep(CLOCK_MONOTONIC, TIMER_ABSTIME, due, NULL) != 0)
        ;
}

static void *stream(void *arg)
{
    const char *path = (const char *)arg;
    const char *rate_text = getenv("SDRPLAY_STANDIN_RATE");
    double rate = rate_text ? atof(rate_text) : 2000000.0;
    FILE *file = fopen(path, "rb");
    short raw[2 * BlockSamples], xi[BlockSamples], xq[BlockSamples];
    unsigned int reset = 1;
    struct timespec due;

    if (!file)
        return NULL;
    if (rate <= 0)
        rate = 2000000.0;
    clock_gettime(CLOCK_MONOTONIC, &due);
    while (streaming) {
        size_t pairs = fread(raw, 2 * sizeof(short), BlockSamples, file);
        if (pairs == 0) {
            rewind(file);
            if (fread(raw, 1, 1, file) == 0)
                break;
            rewind(file);
            continue;
        }
        for (size_t i = 0; i < pairs; i++) {
            xi[i] = raw[2 * i];
            xq[i] = raw[2 * i + 1];
        }
        stream_params_t p = { sample_number, 0, 0, 0, (unsigned int)pairs };
        take_pending(&p);
        if (callbacks.streamA)
            callbacks.streamA(xi, xq, &p, (unsigned int)pairs, reset, callback_context);
        reset = 0;
        sample_number += (unsigned int)pairs;
        long nanoseconds = due.tv_nsec + (long)(pairs * 1e9 / rate);
        due.tv_sec += nanoseconds / 1000000000L;
        due.tv_nsec = nanoseconds % 1000000000L;
        sleep_until(&due);
    }
    fclose(file);
    return NULL;
}

int sdrplay_api_Init(void *dev, callbacks_t *fns, void *context)
{
    (void)dev;
    if (!fns)
        return InvalidParam;
    callbacks = *fns;
    callback_context = context;
    initialised = 1;
    const char *path = getenv("SDRPLAY_STANDIN_IQ");
    if (path && *path && !streaming) {
        streaming = 1;
        if (pthread_create(&stream_thread, NULL, stream, (void *)path) != 0)
            streaming = 0;
    }
    return Success;
}

int sdrplay_api_Uninit(void *dev)
{
    (void)dev;
    if (!initialised)
        return NotInitialised;
    if (streaming) {
        streaming = 0;
        pthread_join(stream_thread, NULL);
    }
    initialised = 0;
    return Success;
}

int sdrplay_api_Update(void *dev, int tuner, unsigned int reason, unsigned int reasonExt)
{
    (void)dev;
    (void)reasonExt;
    if (!initialised)
        return NotInitialised;
    pthread_mutex_lock(&lock);
    pending_gr |= (reason & UpdateGr) != 0;
    pending_rf |= (reason & UpdateFrf) != 0;
    pending_fs |= (reason & UpdateFs) != 0;
    pthread_mutex_unlock(&lock);
    if (!streaming && callbacks.streamA) {
        stream_params_t p = { sample_number, 0, 0, 0, 0 };
        take_pending(&p);
        callbacks.streamA(NULL, NULL, &p, 0, 0, callback_context);
    }
    if ((reason & UpdateGr) && callbacks.event) {
        unsigned char event_params[64] = { 0 };
        callbacks.event(0, tuner, event_params, callback_context);
    }
    return Success;
}

int sdrplay_api_SwapRspDuoActiveTuner(void *dev, int *tuner, int amPortSel)
{
    (void)dev;
    (void)amPortSel;
    if (!tuner)
        return InvalidParam;
    *tuner = *tuner == 1 ? 2 : 1;
    return Success;
}

int sdrplay_api_SwapRspDuoDualTunerModeSampleRate(void *dev, double *rate)
{
    (void)dev;
    (void)rate;
    return Success;
}

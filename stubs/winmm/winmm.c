/* Stand-in for the winmm.dll device queries that NAudio makes, which Mono does not provide:
 * one wave output and one wave input device, named "Stand-in", that the setup window can list.
 * Opening a device for sound is not offered (MMSYSERR_NODRIVER), so nothing plays or records
 * through here. Built as libwinmm.so by stubs/radio/with-radio.sh. */
#include <stdint.h>
#include <string.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_BADDEVICEID 2
#define MMSYSERR_NODRIVER 6

/* WAVEOUTCAPS and WAVEINCAPS as NAudio marshals them on Unix (ANSI names). */
struct wave_caps {
    uint16_t manufacturer;
    uint16_t product;
    uint32_t driver_version;
    char name[32];
    uint32_t formats;
    uint16_t channels;
    uint16_t reserved;
    uint32_t support;
};

static int fill(uintptr_t device, struct wave_caps *caps, unsigned size)
{
    if (device != 0 && device != (uintptr_t)-1)
        return MMSYSERR_BADDEVICEID;
    memset(caps, 0, size < sizeof *caps ? size : sizeof *caps);
    strcpy(caps->name, "Stand-in");
    caps->formats = 0xFFFFF;
    caps->channels = 2;
    return MMSYSERR_NOERROR;
}

int waveOutGetNumDevs(void) { return 1; }
int waveInGetNumDevs(void) { return 1; }
int waveOutGetDevCaps(uintptr_t device, struct wave_caps *caps, unsigned size) { return fill(device, caps, size); }
int waveInGetDevCaps(uintptr_t device, struct wave_caps *caps, unsigned size) { return fill(device, caps, size); }
int waveOutOpen(void) { return MMSYSERR_NODRIVER; }
int waveInOpen(void) { return MMSYSERR_NODRIVER; }

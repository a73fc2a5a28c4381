/* Stand-in for the three user32.dll calls the program makes, which Mono does not provide.
 * LockWindowUpdate: X11 has no such lock, so redrawing simply goes on; success is reported.
 * GetLastInputInfo: reports input as of now (the session is never idle).
 * GetSystemMetrics: every metric the program asks for (the remote-session flag) reads 0.
 * Built as libuser32.so by stubs/radio/with-radio.sh; Mono finds it for "user32.dll". */
#include <stdint.h>
#include <time.h>

struct last_input_info { uint32_t size; uint32_t time; };

int LockWindowUpdate(void *window)
{
    (void)window;
    return 1;
}

int GetLastInputInfo(struct last_input_info *info)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    info->time = (uint32_t)(now.tv_sec * 1000 + now.tv_nsec / 1000000);
    return 1;
}

int GetSystemMetrics(int index)
{
    (void)index;
    return 0;
}

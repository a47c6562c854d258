/* Stand-in for winmm.dll (loaded as winmm.dll.so): the timer calls of msTimer and bode.WindowsTimer1.
   timeGetTime is the monotonic clock in milliseconds, cut to 32 bits so that it wraps as winmm's does. */
#include <stdint.h>
#include <time.h>

uint32_t timeGetTime(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (uint32_t)(now.tv_sec * 1000 + now.tv_nsec / 1000000);
}

uint32_t timeBeginPeriod(uint32_t uMilliseconds)
{
    return 0;
}

uint32_t timeEndPeriod(uint32_t uMilliseconds)
{
    return 0;
}

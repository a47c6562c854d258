/* Stand-in for USB7266.dll, the USB7266 counter card's driver (loaded as USB7266.dll.so). There is no
   card: devices 0 to 3 with channels 0 to 3 live in memory, and a read gives what was last written.
   A call on a device out of range or not open, or on a channel out of range, returns false (0). */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

#define DEVICES 4
#define CHANNELS 4

static int device_open[DEVICES], io_value[DEVICES], count[DEVICES][CHANNELS];

static int is_open(intptr_t hDevice)
{
    return hDevice >= 0 && hDevice < DEVICES && device_open[hDevice];
}

static int *channel(short hDevice, short nChannel)
{
    return is_open(hDevice) && nChannel >= 0 && nChannel < CHANNELS ? &count[hDevice][nChannel] : NULL;
}

int USB7266_OpenDevice(short hDevice)
{
    if (hDevice < 0 || hDevice >= DEVICES)
        return 0;
    device_open[hDevice] = 1;
    return 1;
}

int USB7266_CloseDevice(short hDevice)
{
    if (!is_open(hDevice))
        return 0;
    device_open[hDevice] = 0;
    return 1;
}

int USB7266_ReadQuadrateVaule(short hDevice, short nChannel, int *pValue)
{
    int *c = channel(hDevice, nChannel);
    if (c)
        *pValue = *c;
    return c != NULL;
}

/* nScale is taken and not used: the stand-in keeps the count as it is given. */
int USB7266_WriteQuadrateValue(short hDevice, short nChannel, int dwValue, short nScale)
{
    int *c = channel(hDevice, nChannel);
    if (c)
        *c = dwValue;
    return c != NULL;
}

int USB7266_ReadIOValue(short hDevice, int *pValue)
{
    if (!is_open(hDevice))
        return 0;
    *pValue = io_value[hDevice];
    return 1;
}

int USB7266_WriteIOValue(short hDevice, int *nValue)
{
    if (!is_open(hDevice))
        return 0;
    io_value[hDevice] = *nValue;
    return 1;
}

/* The caller's string was allocated by the marshaller: it is freed and a new one handed back. */
int USB7266_GetSerialNumber(intptr_t hDevice, char **strSerialNumber)
{
    if (!is_open(hDevice))
        return 0;
    free(*strSerialNumber);
    *strSerialNumber = malloc(16);
    snprintf(*strSerialNumber, 16, "7266-%04d", (int)hDevice);
    return 1;
}

/*
 * Exercises the USB7266 calls one card at a time: open and close, presetting and reading a
 * channel's count, writing and reading the digital IO, and reading a serial number. Most tests
 * also check that calls on a closed or unopened card return false instead of throwing.
 */
using System;
using Sys;
using Xunit;

// The stand-in's state is one per process: these tests share a class so they run one after another,
// and each uses a device of its own.
public class USB7266Tests
{
    [Fact]
    public void OpensAndClosesACardByItsDeviceNumber()
    {
        Assert.True(USB7266.USB7266_OpenDevice(0));
        Assert.True(USB7266.USB7266_CloseDevice(0));
        // A second close of an already closed card is refused.
        Assert.False(USB7266.USB7266_CloseDevice(0));
        // Device 99 fails to open, and the failure comes back as false.
        Assert.False(USB7266.USB7266_OpenDevice(99));
    }

    [Fact]
    public void PresetsAndReadsAChannelsQuadratureCount()
    {
        Assert.True(USB7266.USB7266_OpenDevice(1));
        // Channel 2 is preset to 123456, the value the read below must return unchanged.
        Assert.True(USB7266.USB7266_WriteQuadrateValue(1, 2, 123456, 0));
        int value = 0;
        Assert.True(USB7266.USB7266_ReadQuadrateVaule(1, 2, ref value));
        Assert.Equal(123456, value);
        // A channel number of 99 makes the read return false.
        Assert.False(USB7266.USB7266_ReadQuadrateVaule(1, 99, ref value));
        Assert.True(USB7266.USB7266_CloseDevice(1));
        // After close, the same read that just succeeded returns false.
        Assert.False(USB7266.USB7266_ReadQuadrateVaule(1, 2, ref value));
    }

    [Fact]
    public void WritesAndReadsTheDigitalIO()
    {
        Assert.True(USB7266.USB7266_OpenDevice(2));
        int written = 0x5A, read = 0;
        Assert.True(USB7266.USB7266_WriteIOValue(2, ref written));
        Assert.True(USB7266.USB7266_ReadIOValue(2, ref read));
        Assert.Equal(0x5A, read);
        Assert.True(USB7266.USB7266_CloseDevice(2));
        Assert.False(USB7266.USB7266_WriteIOValue(2, ref written));
    }

    [Fact]
    public void ReadsASerialNumberOnlyFromAnOpenCard()
    {
        string serial = "";
        // The serial-number call takes the device number as an IntPtr, and it fails before
        // OpenDevice(3).
        Assert.False(USB7266.USB7266_GetSerialNumber((IntPtr)3, ref serial));
        Assert.True(USB7266.USB7266_OpenDevice(3));
        Assert.True(USB7266.USB7266_GetSerialNumber((IntPtr)3, ref serial));
        // An open card yields a non-empty serial number.
        Assert.NotEmpty(serial);
        Assert.True(USB7266.USB7266_CloseDevice(3));
    }
}

/*
 * Opens the USB7266 card numbered by the first argument and prints its serial number. It presets
 * channels 0 and 1 and the digital IO from the arguments, then prints the IO read back. It records
 * five timed samples to the named file and closes the card. Check ends the process with exit code
 * 1 whenever a card call returns false.
 */
using System;
using Sys;
using bode;
using writetxt;

if (args.Length != 5)
{
    Console.WriteLine("usage: <device> <file> <count0> <count1> <io>");
    return 1;
}
// short.Parse and int.Parse throw on non-numeric text; only a wrong argument count gets the usage
// line.
short device = short.Parse(args[0]);
int io = int.Parse(args[4]), readIO = 0, count0 = 0, count1 = 0;
string serial = "";
Check(USB7266.USB7266_OpenDevice(device), "USB7266_OpenDevice");
Check(USB7266.USB7266_GetSerialNumber((IntPtr)device, ref serial), "USB7266_GetSerialNumber");
Console.WriteLine("serial number: " + serial);
Check(USB7266.USB7266_WriteQuadrateValue(device, 0, int.Parse(args[2]), 0), "USB7266_WriteQuadrateValue");
Check(USB7266.USB7266_WriteQuadrateValue(device, 1, int.Parse(args[3]), 0), "USB7266_WriteQuadrateValue");
Check(USB7266.USB7266_WriteIOValue(device, ref io), "USB7266_WriteIOValue");
Check(USB7266.USB7266_ReadIOValue(device, ref readIO), "USB7266_ReadIOValue");
Console.WriteLine("IO: " + readIO);

// Five samples, 100 ms apart: milliseconds since start, channel 0's count, channel 1's count.
var results = new WriteToTxtClass(args[1]);
var clock = new msTimer();
var pace = new WindowsTimer1();
clock.start();
pace.start();
for (int i = 0; i < 5; i++)
{
    // Waits until 100 ms have passed since the previous delay or since start, then restarts the
    // count, so the read time does not push samples apart.
    pace.delay(100);
    Check(USB7266.USB7266_ReadQuadrateVaule(device, 0, ref count0), "USB7266_ReadQuadrateVaule");
    Check(USB7266.USB7266_ReadQuadrateVaule(device, 1, ref count1), "USB7266_ReadQuadrateVaule");
    results.RecordResult(clock.GetTime() + "\t" + count0 + "\t" + count1);
}
results.RecordEnd();
Check(USB7266.USB7266_CloseDevice(device), "USB7266_CloseDevice");
Console.WriteLine("results in " + args[1]);
return 0;

static void Check(bool ok, string name)
{
    if (!ok)
    {
        Console.WriteLine(name + " returned false");
        Environment.Exit(1);
    }
}

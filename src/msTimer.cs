/*
 * Measures elapsed milliseconds with the winmm clock. The constructor raises the system timer
 * resolution and stores that period in millis, start records a timestamp, GetTime returns the time
 * since it, and the finalizer passes the same period to timeEndPeriod. Call start before GetTime,
 * or start_time is zero.
 */
using System.Runtime.InteropServices;


public class msTimer
{
    [DllImport("winmm.dll", EntryPoint = "timeGetTime", CharSet = CharSet.Auto)]
    static extern uint timeGetTime();

    [DllImport("winmm.dll", EntryPoint = "timeEndPeriod", CharSet = CharSet.Auto)]
    public static extern uint timeEndPeriod(uint uMilliseconds);

    [DllImport("winmm.dll", EntryPoint = "timeBeginPeriod", CharSet = CharSet.Auto)]
    public static extern uint timeBeginPeriod(uint uMilliseconds);
    uint start_time;
    uint millis;
    public msTimer()
    {
        timeBeginPeriod(1);
        millis = 1;
    }

    public msTimer(uint uMilliseconds)
    {
        timeBeginPeriod(uMilliseconds);
        millis = uMilliseconds;
    }

    public void start()
    {
        start_time = timeGetTime();
    }
    public uint GetTime()
    {//单位ms
        uint stop_Value = timeGetTime();
        // In an unchecked context the uint subtraction wraps, so the difference stays right even
        // after timeGetTime rolls over.
        return (stop_Value - start_time);
    }
    ~msTimer()
    {
        timeEndPeriod(millis);
    }


}

using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using bode;
using Xunit;

// Timing asserts lower bounds only: these machines are noisy.
public class TimerTests
{
    [Fact]
    public void MsTimerMeasuresMilliseconds()
    {
        foreach (var timer in new[] { new msTimer(), new msTimer(2) })
        {
            timer.start();
            Thread.Sleep(30);
            Assert.InRange(timer.GetTime(), 30u, 10000u);
        }
    }

    [Fact]
    public void WindowsTimer1MeasuresAndPaces()
    {
        var timer = new WindowsTimer1();
        timer.start();
        Thread.Sleep(30);
        Assert.InRange(timer.get_time(), 30, 10000);
        // 30 ms have passed: this returns at once and restarts the count, which the next delay waits out.
        timer.delay(10);
        var watch = Stopwatch.StartNew();
        timer.delay(40);
        Assert.True(watch.ElapsedMilliseconds >= 35);
    }

    [Fact]
    public async Task WindowsTimer1CountsAcrossTheWrapOfTimeGetTime()
    {
        var timer = new WindowsTimer1();
        timer.start();
        // A start read just before timeGetTime wrapped stands 2^32 - elapsed above the readings after it.
        var start = typeof(WindowsTimer1).GetField("start_Value", BindingFlags.NonPublic | BindingFlags.Instance);
        start.SetValue(timer, (long)start.GetValue(timer) + (1L << 32));
        Assert.InRange(timer.get_time(), 0, 10000);
        await Task.Run(() => timer.delay(20)).WaitAsync(TimeSpan.FromSeconds(5));
    }
}

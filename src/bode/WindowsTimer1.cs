using System.Runtime.InteropServices;

namespace bode
{
    class WindowsTimer1
    {
        [DllImport("winmm.dll")]
        public static extern uint timeEndPeriod(uint uMilliseconds);
        [DllImport("winmm.dll")]
        public static extern uint timeBeginPeriod(uint uMilliseconds);
        [DllImport("winmm.dll")]
        static extern uint timeGetTime();

        long stop_Value = 0; //计数变量初值为0
        long start_Value = 0; //计数变量初值为0
        long elapsed_Value = 0; //计数变量初值为0

        public WindowsTimer1()//构造
        {
            timeBeginPeriod(1);   //设定mm中 定时器精度为1ms(默认时钟精度为20ms，不满足要求)
        }

        ~WindowsTimer1()//析构
        {
            timeEndPeriod(1);
        }

        public void start()
        {
            this.start_Value = timeGetTime();
        }


        public long get_time()//获取延时
        {
            this.stop_Value = timeGetTime();
            elapsed_Value = (uint)(stop_Value - start_Value);
            return elapsed_Value;
        }

        //延时
        public void delay(long delay_Time)
        {
            // Busy-waits on the CPU until delay_Time ms have passed since the last start or delay;
            // it returns at once if elapsed_Value already reaches it.
            while (elapsed_Value < delay_Time)
            {
                this.stop_Value = timeGetTime();
                elapsed_Value = (uint)(stop_Value - start_Value);
            }
            // Restarts the reference point, so consecutive delay calls space out from each other's
            // end rather than from start.
            this.start_Value = timeGetTime();
            elapsed_Value = 0;
        }
    }
}

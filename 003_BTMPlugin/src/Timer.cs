using System;
using System.Runtime.InteropServices;

namespace BTMPlugin
{
    /// <summary>
    /// Millisecond clock based on the high-resolution performance counter.
    /// </summary>
    public class Timer
    {       

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);
        /// <summary>
        /// Static fields are shared by all instances; Current writes counter, so concurrent readers
        /// can race on it.
        /// </summary>
        private static long counter;
        private static long freq;


        public Timer()
        {
            if (QueryPerformanceFrequency(out freq) == false)
                throw new Exception();
        }

        public long Current
        {
            get
            {
                if (QueryPerformanceCounter(out counter))
                    return (long)((double)counter / (double)freq * 1000d);
                else
                    return long.MaxValue;
            }
        }
    }
}

using System;
using System.Runtime.InteropServices;

namespace BTMPlugin
{
    /// <summary>
    /// Millisecond clock based on the high-resolution performance counter.
    /// </summary>
    public class Timer
    {       

        // Stopwatch reads the same performance counter on Windows and also works under Mono,
        // where Kernel32 has no QueryPerformanceCounter.
        private static bool QueryPerformanceCounter(out long lpPerformanceCount)
        {
            lpPerformanceCount = System.Diagnostics.Stopwatch.GetTimestamp();
            return true;
        }

        private static bool QueryPerformanceFrequency(out long lpFrequency)
        {
            lpFrequency = System.Diagnostics.Stopwatch.Frequency;
            return true;
        }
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

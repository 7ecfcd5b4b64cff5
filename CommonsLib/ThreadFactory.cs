using System.Threading;

namespace CommonsLib
{
    /// <summary>Creates worker threads that keep the caller's UI culture.</summary>
    public static class ThreadFactory
    {
        public static Thread GetThread(ThreadStart threadStart)
        {
            return new Thread(threadStart) { CurrentUICulture = Thread.CurrentThread.CurrentUICulture };
        }
    }
}

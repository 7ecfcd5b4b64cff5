/*
 * Creates threads that inherit the caller's UI culture, so localized resources match on the
 * worker.
 */
using System.Threading;

namespace Updater
{
    public class ThreadFactory
    {
        public static Thread GetThread(ThreadStart threadStart)
        {
            return new Thread(threadStart) {CurrentUICulture = Thread.CurrentThread.CurrentUICulture};
        }
    }
}

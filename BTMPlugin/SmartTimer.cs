/*
 * Runs a callback once after a timeout whose length can be changed, or the wait stopped, while it
 * is pending. Each wait is a one-shot thread-pool registration on an AutoResetEvent. Reset and
 * Cancel signal the event, and WaitProc then sees a wake-up that is not a timeout. It unregisters
 * and registers again with the stored timeout unless cancelled. A timeout of -1 waits
 * indefinitely.
 */
using System;
using System.Threading;

namespace BTMPlugin
{
    public class SmartTimer : IDisposable
    {
        #region Data

        private TimerCallback method;
        private object state;
        private int timeout;
        private RegisteredWaitHandle handle;
        AutoResetEvent ev = new AutoResetEvent(false);
        bool cancelled = false;

        #endregion
        #region Initialisation
        public SmartTimer(TimerCallback method, object state, int timeout)
        {
            this.method = method;
            this.state = state;
            this.timeout = timeout;
            handle = ThreadPool.RegisterWaitForSingleObject(ev, WaitProc, state, timeout, true);
        }

        #endregion

        #region Public Methods

        public void Reset(int timeout)
        {
            this.timeout = timeout;
            ev.Set();
        }

        public void Cancel()
        {
            cancelled = true;
            ev.Set();
        }
        #endregion

        #region Private Methods

        private void WaitProc(object state, bool timedOut)
        {
            if (timedOut)
            {
                if (method != null)
                {
                    method(state);
                }
            }
            else
            {
                handle.Unregister(null);
                // Once cancelled, or once the callback has run, nothing waits on the event, so
                // later Reset calls have no effect.
                if (!cancelled)
                {
                    handle = ThreadPool.RegisterWaitForSingleObject(ev, WaitProc, state, timeout, true);
                }
            }
        }

        #endregion

        public void Dispose()
        {
            Cancel();        
        }
    }
}

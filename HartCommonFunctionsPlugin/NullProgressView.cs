/*
 * Stands in for a progress window without showing any progress. Range, text and step calls do
 * nothing, Invoke and Handle are forwarded to the owner control, and a manual-reset event records
 * whether the work has been told to stop. Begin clears that flag, and either End overload sets it.
 */
using System;

using System.Windows.Forms;
using Progress;
using System.Threading;

namespace HartCommonFunctionsPlugin
{
    public class NullProgressView : IProgressCallback, IWin32Window
    {
        readonly Control owner;
        /// <summary>
        /// Starts unsignalled, so IsAborting is false until End runs. Because it is manual-reset,
        /// it stays signalled across any number of reads until Begin resets it.
        /// </summary>
        readonly ManualResetEvent abortEvent = new ManualResetEvent(false);

        public NullProgressView(Control owner)
	    {
            this.owner = owner;
	    }

        #region IProgressCallback Members

        public object Invoke(Delegate delegat, params object[] args)
        {
            return owner.Invoke(delegat, args);
        }

        public void Begin(int minimum, int maximum)
        {
            Begin();
        }

        public void Begin()
        {
            abortEvent.Reset();
        }

        public void SetRange(int minimum, int maximum)
        {

        }

        public void SetText(string text)
        {

        }

        public void StepTo(int val)
        {

        }

        public void Increment(int val)
        {

        }

        public bool IsAborting
        {
            // A zero timeout only tests the event's state and never blocks the caller.
            get { return abortEvent.WaitOne(0, false); }
          
        }

        public void End()
        {
            AbortWork();
        }

        public void End(DialogResult result)
        {
            AbortWork();
        }

        public IntPtr Handle
        {
            get { return owner.Handle; }
           
        }

        private void AbortWork()
        {
            abortEvent.Set();
        }

        #endregion
    }
}

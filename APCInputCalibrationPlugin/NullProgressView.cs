/*
 * Progress callback that shows nothing but can be aborted. Invoke and Handle go to the owning
 * control. End in either form sets the abort event for good, so IsAborting stays true from then on
 * and one instance serves a single run.
 */
using System;
using System.Windows.Forms;
using Progress;
using System.Threading;

namespace APCInputCalibrationPlugin
{
    public class NullProgressView : IProgressCallback
    {
        private readonly Control owner;
        private readonly ManualResetEvent abortEvent = new ManualResetEvent(false);

        public NullProgressView(Control owner)
        {
            this.owner = owner;
        }

        #region IProgressCallback Members

       

        public object Invoke(Delegate delegat, params object[] args)
        {
            // Control.Invoke runs the delegate on the control's UI thread, waits for it, and
            // returns its result.
            return this.owner.Invoke(delegat, args);
        }

        public void Begin(int minimum, int maximum)
        {
            
        }

        public void Begin()
        {
            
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
            get
            {
                return this.abortEvent.WaitOne(0, false);
            }
        }

        public void End()
        {
            AbortWork();
        }

        public void End(DialogResult result)
        {
            AbortWork();
        }

        #endregion

        #region IWin32Window Members

        public IntPtr Handle
        {
            get { return this.owner.Handle;  }
        }

        #endregion

        private void AbortWork()
        {
            // A ManualResetEvent stays set until it is reset, and nothing here resets it.
            this.abortEvent.Set();
        }
        
    }
}

/*
 * Stands in as the wizard's progress callback without showing any progress. The begin, range, text
 * and step calls do nothing. Invoke and Handle are passed straight to the owning WizardView, so
 * delegates from worker code run through that view and dialogs can use it as their parent.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Progress;
using CommonWizard;

namespace APCInputCalibrationPlugin.CalibrationWizard
{
    public class NullProgressView : IProgressCallback
    {
        private WizardView owner;
        private readonly System.Threading.ManualResetEvent abortEvent = new System.Threading.ManualResetEvent(false);

        public NullProgressView(WizardView owner)
        {
            this.owner = owner;
        }

        

        #region IProgressCallback Members

        public object Invoke(Delegate delegat, params object[] args)
        {
            // The delegate and its arguments go unchanged to the owner's Invoke, and the owner's
            // return value is handed back.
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
                // WaitOne with a zero timeout only samples the event and returns at once, so
                // reading IsAborting never blocks the caller.
                return this.abortEvent.WaitOne(0, false);
            }
        }

        public void End()
        {
            AbortWork();
        }

        public void End(DialogResult dialogResult)
        {
            AbortWork();
        }

        #endregion

        private void AbortWork()
        {
        }

        #region IWin32Window Members

        public IntPtr Handle
        {
            get { return this.owner.Handle; }
        }

        #endregion
    }
}

/*
 * Implements the progress callback for work that needs no visible progress display. All progress
 * reporting calls are empty. Invoke marshals a delegate to the owner control's thread, and Handle
 * exposes that control's window handle. Either End overload sets a manual-reset event that is
 * never reset, so once work has ended IsAborting stays true for the life of the instance.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Progress;

namespace Li24InputCalibrationPlugin.CalibrationWizard
{
    public class NullProgressView : IProgressCallback
    {
        #region Fields
        private readonly Control owner;
        private readonly ManualResetEvent abortEvent = new ManualResetEvent(false);
        #endregion

        #region Properties
        public IntPtr Handle
        {
            get { return owner.Handle; }
        }

        public bool IsAborting
        {
            // A zero timeout makes this a non-blocking poll of whether End has run.
            get { return abortEvent.WaitOne(0, false); }
        }
        #endregion

        #region Constructors
        public NullProgressView(Control owner) { this.owner = owner; }
        #endregion

        #region Methods


        public object Invoke(Delegate delegat, params object[] args)
        {
            // Runs synchronously on the owner control's UI thread and returns the delegate's
            // result.
            return owner.Invoke(delegat, args);
        }

        public void Begin(int minimum, int maximum) { }

        public void Begin() { }

        public void SetRange(int minimum, int maximum) { }

        public void SetText(string text) { }

        public void StepTo(int val) { }

        public void Increment(int val) { }

        public void End()
        {
            AbortWork();
        }
        public void End(DialogResult dialogResult)
        {
            AbortWork();
        }

        #endregion
        #region Private methods

        private void AbortWork() { abortEvent.Set(); }

        #endregion
    }


}

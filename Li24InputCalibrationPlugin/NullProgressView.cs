/*
 * Implements the progress callback for this namespace when no visible progress display is needed.
 * Progress reports are ignored. Invoke runs a delegate synchronously on the owner control's UI
 * thread. End, in either form, sets a manual-reset event that is never reset, so IsAborting stays
 * true from then on.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Progress;

namespace Li24InputCalibrationPlugin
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
            // Zero-timeout wait, so the property never blocks.
            get { return abortEvent.WaitOne(0, false); }
        }
        #endregion

        #region Constructors
        public NullProgressView(Control owner) { this.owner = owner; }
        #endregion

        #region Methods

        public object Invoke(Delegate delegat, params object[] args)
        {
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
        public void End(DialogResult result)
        {
            AbortWork();
        }

        #endregion
        #region Private methods

        private void AbortWork() { abortEvent.Set(); }

        #endregion
    }
}

/*
 * Progress callback that ignores all progress updates and forwards Invoke and Handle to the owning
 * control. Either End overload sets a manual-reset event. IsAborting reports that event, so after
 * End the instance stays aborting for good.
 */
namespace APT2kInputCalibrationPlugin
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using CalibrationWizard;
    using Progress;

    public class NullProgressView : IProgressCallback
    {
        #region Fields

        /// <summary>
        /// Set only through End and never reset, so the abort state is one-way.
        /// </summary>
        private readonly ManualResetEvent abortEvent = new ManualResetEvent(false);
        private readonly Control owner;
        #endregion

        public NullProgressView(Control owner)
        {
            this.owner = owner;
        }

        public object Invoke(Delegate delegat, params object[] args)
        {
            // Runs the delegate synchronously on the owner's UI thread and returns its result.
            // WizardLogic uses this to show message boxes from command handlers.
            return this.owner.Invoke(delegat, args);
        }

        #region Implementation of IProgressCallback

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
                // Checks the event with a zero timeout, so reading the property never blocks.
                return this.abortEvent.WaitOne(0, false);
            }
        }

        public void End()
        {
            this.AbortWork();
        }

        public void End(DialogResult result)
        {
            this.AbortWork();
        }

        public IntPtr Handle
        {
            get
            {
                return this.owner.Handle;
            }
        }

        #endregion

        #region privates

        private void AbortWork()
        {
            this.abortEvent.Set();
        }
        #endregion
    }
}

/*
 * Progress callback that shows nothing. Begin, SetRange, SetText, StepTo and Increment do nothing,
 * while Invoke and Handle forward to the owning control. Either End overload sets a manual-reset
 * event that IsAborting polls without waiting. Nothing resets that event, so once End has run the
 * instance reports aborting for the rest of its life.
 */
namespace APT2kInputCalibrationPlugin.CalibrationWizard
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    using Progress;

    public class NullProgressView : IProgressCallback
    {
        #region Fields

        /// <summary>
        /// Starts unsignalled and is set by End. It is never reset, so the abort state cannot be
        /// cleared.
        /// </summary>
        private readonly ManualResetEvent abortEvent = new ManualResetEvent(false);
        private readonly Control owner;

        #endregion

        #region Constructors and Destructors

        public NullProgressView(Control owner)
        {
            this.owner = owner;
        }
        #endregion
        public object Invoke(Delegate delegat, params object[] args)
        {
            // Control.Invoke runs the delegate on the thread that owns the control's handle and
            // blocks until the delegate returns its result.
            return this.owner.Invoke(delegat, args);
        }
        #region Public Methods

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

        #endregion

        #region Implementation of IProgressCallback

        public bool IsAborting
        {
            get
            {
                // A zero timeout makes this a non-blocking check: true only when End has already
                // set the event.
                return this.abortEvent.WaitOne(0, false);
            }
        }

        public void End()
        {
            this.AbortWork();
        }
        public void End(DialogResult dialogResult)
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

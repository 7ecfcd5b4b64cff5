/*
 * Reports a batch's progress: Begin, SetRange, StepTo and Increment drive the bar, SetText sets
 * the label, and End sets the dialog result. Each call goes through OnWindowThread in the order it
 * was made. The worker polls IsAborting, which both Cancel and closing the window set.
 */
using System;
using System.Windows.Forms;
using ApplicationCore.CommandExecuting;
using DevExpress.XtraEditors;

namespace Gui.CommandExecuting
{
    /// <summary>
    /// Modal progress window of a command batch. The batch runs on a worker thread that may start
    /// before the window is shown, so every call is passed to the window's thread and an End that
    /// comes before the window is shown closes it as soon as it appears.
    /// </summary>
    internal partial class ProgressWindow : XtraForm, IProgressView
    {
        /// <summary>
        /// Volatile because the window's thread writes it and the worker thread reads it through
        /// IsAborting.
        /// </summary>
        private volatile bool _aborting;
        private bool _shown;
        /// <summary>
        /// Holds the result of an End that ran before Shown; the Shown handler applies it.
        /// </summary>
        private DialogResult? _endResult;

        public ProgressWindow()
        {
            InitializeComponent();
            // Creates the handle at once, so InvokeRequired and BeginInvoke work for a worker that
            // calls before the window is shown.
            CreateHandle();
        }

        public bool IsAborting
        {
            get { return _aborting; }
        }

        public void Begin(int minimum, int maximum)
        {
            OnWindowThread(() =>
            {
                progressBar.Style = ProgressBarStyle.Blocks;
                progressBar.Minimum = minimum;
                // A maximum below the minimum collapses the range to one value; Begin(5, 2) gives
                // 5..5.
                progressBar.Maximum = Math.Max(minimum, maximum);
                progressBar.Value = minimum;
            });
        }

        public void Begin()
        {
            OnWindowThread(() => progressBar.Style = ProgressBarStyle.Marquee);
        }

        public void SetRange(int minimum, int maximum)
        {
            OnWindowThread(() =>
            {
                progressBar.Minimum = minimum;
                progressBar.Maximum = Math.Max(minimum, maximum);
            });
        }

        public void SetText(string text)
        {
            OnWindowThread(() => lblText.Text = text);
        }

        public void StepTo(int val)
        {
            // Clamped to the range as it stands when the action runs, since ProgressBar.Value
            // throws outside it; with 0..10, StepTo(15) gives 10.
            OnWindowThread(() => progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, val)));
        }

        public void Increment(int val)
        {
            // Reads Value when the action runs, so queued increments add up in order; Value 8 of
            // maximum 10 plus 5 gives 10.
            OnWindowThread(() => progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, progressBar.Value + val)));
        }

        public void End()
        {
            End(DialogResult.OK);
        }

        public void End(DialogResult dialogResult)
        {
            OnWindowThread(() =>
            {
                // Setting DialogResult closes a shown modal window, so before Shown the result is
                // only stored.
                if (_shown)
                {
                    DialogResult = dialogResult;
                }
                else
                {
                    _endResult = dialogResult;
                }
            });
        }

        private void OnWindowThread(Action action)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                // Queued without waiting, so the worker is never held up by the window.
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        private void ProgressWindow_Shown(object sender, EventArgs e)
        {
            _shown = true;
            if (_endResult.HasValue)
            {
                DialogResult = _endResult.Value;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only flags the abort and blocks a second click; the window stays open until End is
            // called.
            _aborting = true;
            btnCancel.Enabled = false;
        }

        private void ProgressWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by the window's own button aborts the batch.
            _aborting = true;
        }
    }
}

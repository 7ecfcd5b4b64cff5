using System;
using System.Threading;
using System.Windows.Forms;

namespace TrimDACWizard.Progress
{
    /// <summary>
    /// The progress dialog of a DAC trim command: it is shown modally while the commands run on
    /// another thread, which reports to it through <see cref="global::Progress.IProgressCallback"/>
    /// and closes it at the end. Abort asks the commands to stop.
    /// </summary>
    public partial class ProgressWindow : Form, global::Progress.IProgressCallback
    {
        private readonly ManualResetEvent shown = new ManualResetEvent(false);
        private readonly ManualResetEvent abortEvent = new ManualResetEvent(false);

        public ProgressWindow()
        {
            InitializeComponent();
            Shown += (sender, e) => shown.Set();
            btnAbort.Click += (sender, e) => abortEvent.Set();
        }

        /// <summary>
        /// Runs the call on the window's thread, once the window is shown.
        /// </summary>
        public new object Invoke(Delegate delegat, params object[] args)
        {
            shown.WaitOne();
            return base.Invoke(delegat, args);
        }

        public void Begin(int minimum, int maximum)
        {
            SetRange(minimum, maximum);
        }

        public void Begin()
        {
        }

        public void SetRange(int minimum, int maximum)
        {
            Invoke(new MethodInvoker(() =>
            {
                progressBar.Minimum = minimum;
                progressBar.Maximum = Math.Max(minimum, maximum);
                progressBar.Value = minimum;
            }));
        }

        public void SetText(string text)
        {
            Invoke(new MethodInvoker(() => labelText.Text = text));
        }

        public void StepTo(int val)
        {
            Invoke(new MethodInvoker(() => progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, val))));
        }

        public void Increment(int val)
        {
            Invoke(new MethodInvoker(() => progressBar.Value = Math.Min(progressBar.Maximum, progressBar.Value + val)));
        }

        public bool IsAborting
        {
            get { return abortEvent.WaitOne(0, false); }
        }

        public void End()
        {
            End(DialogResult.OK);
        }

        public void End(DialogResult dialogResult)
        {
            Invoke(new MethodInvoker(() =>
            {
                DialogResult = dialogResult;
                Close();
            }));
        }
    }
}

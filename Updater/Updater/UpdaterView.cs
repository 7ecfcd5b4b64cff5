/*
 * Shows update progress in a Windows Forms window with a status label, a progress bar, a cancel
 * button and a read-only text box for update details. Worker threads call the public methods, and
 * most of them move the work onto the UI thread through BeginInvoke (which does not wait) or
 * Invoke (which blocks), running the private Do methods there. Two manual-reset events hold the
 * shared state. _initEvent is set once the form loads, and Begin and SetRange wait for it.
 * _abortEvent is set on closing, AbortWork or Exit; after that, the calls guarded by IsAborting
 * skip their UI update, and ShowMessagePane returns OK.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Updater.Properties;

namespace Updater
{
    public partial class UpdaterView : Form, IUpdaterView
    {
        #region Delegates

        public delegate void AddDeviceInvoker(string text);

        private delegate void CancelBtnSetTextDelegate(string text);
        private delegate void EndInvoker(DialogResult result);

        public delegate void IncrementInvoker(int val);
        private delegate DialogResult MessageBoxInvoker
            (IWin32Window owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        public delegate void RangeInvoker(int minimum, int maximum);

        public delegate void SetButtonEnabledInvoker(Button button, bool value);

        public delegate void SetTextInvoker(string text);

        public delegate void StepToInvoker(int val);

        #endregion

        /// <summary>
        /// Nothing here ever resets it, so once abort is signalled it stays in force for the life
        /// of this form.
        /// </summary>
        private readonly ManualResetEvent _abortEvent = new ManualResetEvent(false);
        /// <summary>
        /// Begin and SetRange wait on this with no timeout, so calling them on the UI thread before
        /// OnLoad would block that thread and the form would never load.
        /// </summary>
        private readonly ManualResetEvent _initEvent = new ManualResetEvent(false);

        public UpdaterView()
        {
            InitializeComponent();
            lblStatus.Text = Resources.CheckingUpdates;
        }

        #region IProgressView Members

        public void Begin(int minimum, int maximum)
        {
            _initEvent.WaitOne();
            BeginInvoke(new RangeInvoker(DoBegin), new object[] {minimum, maximum});
        }

        public void Begin()
        {
            _initEvent.WaitOne();
            BeginInvoke(new MethodInvoker(DoBegin));
        }

        public void SetRange(int minimum, int maximum)
        {
            _initEvent.WaitOne();
            BeginInvoke(new RangeInvoker(DoSetRange), new object[] {minimum, maximum});
        }

        public void SetText(string text)
        {
            // Unlike Begin, this does not wait for _initEvent, so it relies on the form's handle
            // already existing when BeginInvoke is called.
            if (!IsAborting) BeginInvoke(new SetTextInvoker(DoSetText), new object[] {text});
        }

        public void Increment(int val)
        {
            if (!IsAborting) BeginInvoke(new IncrementInvoker(DoIncrement), new object[] {val});
        }

        public void StepTo(int val)
        {
            if (!IsAborting) BeginInvoke(new StepToInvoker(DoStepTo), new object[] {val});
        }

        #endregion

        #region IView Members

        public bool IsAborting
        {
            // A zero timeout only polls the event without blocking, so this returns true as soon
            // as _abortEvent has been set.
            get { return _abortEvent.WaitOne(0, false); }
        }

        public void End()
        {
            // Do nothing;
        }

        public void End(DialogResult result)
        {
            // Do nothing;
        }
        #endregion

        #region Control Invokers

        private void DoSetText(string text)
        {
            lblStatus.Text = text;
        }

        private void DoIncrement(int val)
        {
            // ProgressBar.Increment clamps to Maximum. For example, a Value of 95 with a Maximum
            // of 100 becomes 100 after Increment(10).
            progressBar.Increment(val);
            UpdateStatusText();
        }

        private void DoStepTo(int val)
        {
            // A value outside Minimum..Maximum makes ProgressBar throw
            // ArgumentOutOfRangeException.
            progressBar.Value = val;
            UpdateStatusText();
        }

        private void DoBegin(int minimum, int maximum)
        {
            DoBegin();
            DoSetRange(minimum, maximum);
        }

        private void DoBegin()
        {
        }

        private void DoSetRange(int minimum, int maximum)
        {
            progressBar.Minimum = minimum;
            progressBar.Maximum = maximum;
            // Resets the bar to its start, so SetRange(0, 50) leaves Value at 0.
            progressBar.Value = minimum;
        }

        private void DoEnd(DialogResult result)
        {
            DialogResult = result;
        }

        #endregion

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Hides the title-bar control box, so the window has no close button of its own.
            ControlBox = false;
            _initEvent.Set();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Abort is signalled before the base closing logic runs, even if a handler later
            // cancels the close, so guarded worker calls stop touching the form.
            AbortWork();
            base.OnClosing(e);
        }

        private void UpdateStatusText()
        {
        }

        #region IUpdateProgressView Members

        public void AbortWork()
        {
            _abortEvent.Set();
        }


        public event System.EventHandler BtnCancelClicked
        {
            add { btnCancel.Click += value; }
            remove { btnCancel.Click -= value; }
        }

        public void Exit()
        {
            // Abort is set first so that guarded worker calls stop before Application.Exit closes
            // the forms.
            _abortEvent.Set();
            Application.Exit();
        }

        public bool BtnCancelEnabled
        {
            set
            {
                // Invoke blocks the calling thread until the UI thread has applied the change.
                if (!IsAborting) Invoke(new SetButtonEnabledInvoker(SetButtonEnabled), new object[] {btnCancel, value});
            }
        }

        public DialogResult ShowMessagePane(string title, string message, MessageBoxButtons buttons)
        {
            // Blocks the worker until the user dismisses the box, and returns the chosen button.
            if (!IsAborting)
                return (DialogResult) Invoke(
                    new MessageBoxInvoker(DoShowMessage), new object[] {this, message, title, buttons, MessageBoxIcon.Error});

            // While aborting, no box is shown and OK is returned as if the user had accepted.
            return DialogResult.OK;
        }

        public void SetButtonEnabled(Button button, bool value)
        {
            button.Enabled = value;
        }

        #endregion

        private DialogResult DoShowMessage(IWin32Window owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The owner and icon parameters are ignored: the box is always owned by this form,
            // shows the error icon and defaults to its first button.
            return MessageBox.Show(
                this, 
                message,
                caption, 
                buttons, 
                MessageBoxIcon.Error, 
                MessageBoxDefaultButton.Button1
            );
        }

        private void DoBtnCancelSetText(string text)
        {
            btnCancel.Text = text;
        }

        public string CancelBtnText
        {
            set
            {
                // Marshals only when called from a thread other than the UI thread; otherwise the
                // text is set directly.
                if (btnCancel.InvokeRequired)
                {
                    btnCancel.Invoke(new CancelBtnSetTextDelegate(DoBtnCancelSetText), new[] { value });
                }
                else
                    DoBtnCancelSetText(value);
            }
        }

        public void PutInfoAboutUpdate(string updateInfo)
        {
            if (textBox1.InvokeRequired)
            {
                // Reuses the one-string delegate to call this method again on the UI thread, where
                // the else branch appends the text as one line.
                textBox1.Invoke(new CancelBtnSetTextDelegate(PutInfoAboutUpdate), new[] { updateInfo });
            }
            else
            {
                textBox1.AppendText(updateInfo + System.Environment.NewLine);
            }
        }
    }
}

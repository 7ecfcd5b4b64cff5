/*
 * Every method that changes the list, label, progress bar or OK button goes through
 * OnWindowThread, which runs the change directly on the window's thread, posts it there with
 * BeginInvoke from any other thread, and drops it once the form is disposed. Cancel and closing
 * set a volatile flag that the search can poll through IsAborting; Cancel also raises OnAbort. A
 * change of selection raises OnChooseDevice, and the listener reads SelectedDeviceIndex.
 */
using System;
using System.Windows.Forms;
using ApplicationCore.Search;
using DevExpress.XtraEditors;

namespace Gui.Search
{
    /// <summary>
    /// Lists the devices found by a search while it runs; OK takes the chosen one.
    /// </summary>
    internal partial class SearchView : XtraForm, ISearchView
    {
        /// <summary>
        /// Volatile so that a search on another thread sees the value set on the window's thread
        /// without a lock; nothing in the class clears it once set.
        /// </summary>
        private volatile bool _aborting;

        public SearchView()
        {
            InitializeComponent();
            // With the handle made here, before the form is shown, InvokeRequired answers
            // correctly and BeginInvoke has a window to post to when the search calls in early.
            CreateHandle();
        }

        public event EventHandler OnChooseDevice;

        public event EventHandler OnAbort;

        public void AddDevice(string name)
        {
            OnWindowThread(() => lbxDevices.Items.Add(name));
        }

        public bool OkButtonEnabled
        {
            set { OnWindowThread(() => btnOk.Enabled = value); }
        }

        public int SelectedDeviceIndex
        {
            get { return lbxDevices.SelectedIndex; }
        }

        public string Warning
        {
            get { return "Warning"; }
        }

        public string ExceptionIn
        {
            get { return "Exception in"; }
        }

        public string Error
        {
            get { return "Error"; }
        }

        public bool IsAborting
        {
            get { return _aborting; }
        }

        public void Begin(int minimum, int maximum)
        {
            OnWindowThread(() =>
            {
                progressBar.Visible = true;
                progressBar.Minimum = minimum;
                // Math.Max keeps Maximum from going below Minimum: Begin(10, 5) gives the range
                // 10..10 and the value 10.
                progressBar.Maximum = Math.Max(minimum, maximum);
                progressBar.Value = minimum;
            });
        }

        public void Begin()
        {
            OnWindowThread(() =>
            {
                progressBar.Visible = true;
                // The other Begin overload does not set Style back, so once this overload runs the
                // bar stays in marquee style.
                progressBar.Style = ProgressBarStyle.Marquee;
            });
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
            OnWindowThread(() => lblInfo.Text = text);
        }

        public void StepTo(int val)
        {
            // The value is clamped to the bar's current range: with 0..100, StepTo(150) shows 100
            // and StepTo(-5) shows 0.
            OnWindowThread(() => progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, val)));
        }

        public void Increment(int val)
        {
            // The current value is read inside the action, on the window's thread, so posted
            // increments add up in order; with 0..100 and value 95, Increment(10) gives 100.
            OnWindowThread(() => progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, progressBar.Value + val)));
        }

        /// <summary>
        /// The search is over; the window stays open for the choice.
        /// </summary>
        public void End()
        {
            OnWindowThread(() => progressBar.Visible = false);
        }

        /// <summary>
        /// The dialog result is ignored; this overload only hides the bar, as End() does.
        /// </summary>
        public void End(DialogResult dialogResult)
        {
            End();
        }

        private void OnWindowThread(Action action)
        {
            // A call that comes after the window is disposed does nothing.
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                // BeginInvoke does not wait, so the calling thread never blocks on the window's
                // thread.
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        private void lbxDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnChooseDevice?.Invoke(this, EventArgs.Empty);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The flag is set before OnAbort is raised, so a handler already sees IsAborting as
            // true.
            _aborting = true;
            OnAbort?.Invoke(this, EventArgs.Empty);
        }

        private void SearchView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any way of closing, OK included, sets the flag, so a search still polling IsAborting
            // sees it.
            _aborting = true;
        }
    }
}

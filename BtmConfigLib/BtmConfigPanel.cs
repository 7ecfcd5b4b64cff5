/*
 * A status and settings panel for a device: the host pushes readings into write-only properties,
 * and user actions come back as events. The host fills the sensitivity and gain lists, then sets
 * the current values. Checkbox and combo-box changes are turned into paired On/Off or Changed
 * events. Setting a value from code briefly detaches the matching handler, so only user edits
 * raise events. Through IProgressCallback, Begin and End show a wait cursor and disable or
 * re-enable the action buttons from any thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Progress;
using CommandTransactionLib;

namespace BtmConfigLib
{
    public partial class BtmConfigPanel : UserControl, IProgressCallback
    {
        /// <summary>
        /// Each change handler is attached exactly once here, after InitializeComponent has created
        /// the controls. Enable and Disable calls must stay paired: an extra Enable would attach
        /// the handler twice and fire every event twice.
        /// </summary>
        public BtmConfigPanel()
        {
            InitializeComponent();
            EnableCompliantChangedEvents();
            EnableSquawkChangedEvents();
            EnableSensitivityChangedEvents();
            EnableCDPolarityReversedChangedEvents();
            EnableGainChangedEvents();
        }

        /// <summary>
        /// Subscribers go straight onto the button's Click, so the sender they receive is the
        /// button itself, not this panel.
        /// </summary>
        public event EventHandler ReadStatus
        {
            add { readStatusButton.Click += value; }
            remove { readStatusButton.Click -= value; }
        }

        public string DeviceName
        {
            set { devNameLabel.Text = value; }
        }

        public string Date
        {
            set { dateLabel.Text = value; }
        }

        public int BatLevel
        {
            // ProgressBar.Value throws ArgumentOutOfRangeException outside the bar's
            // Minimum..Maximum, so a bad value leaves the label unchanged; 75 shows "75 %".
            set
            {
                batLevelProgressBar.Value = value; 
                batLevelLabel.Text = value.ToString() + " %"; 
            }
        }

        public string BatTemperature
        {
            set { batTempLabel.Text = value; }
        }

        public string BatVolt
        {
            set { batULabel.Text = value; }
        }

        public string Errors
        {
            set { errorsLabel.Text = value; }
        }

        public string Flags
        {
            set { flagsLabel.Text = value; }
        }

        /// <summary>
        /// Read back as raw text when SetTimeToPowerOff fires; any parsing or validation is left to
        /// the subscriber.
        /// </summary>
        public string TimeToPowerOff
        {
            get { return ttpoTextBox.Text; }
            set { ttpoTextBox.Text = value; }
        }

        public string BluetoothID
        {
            set { blueIDlabel.Text = value; }
        }
        public string StatPreambles
        {
            set { statPreamLabel.Text = value; }
        }
        public string StatLostFrames
        {
            set { statLostFLabel.Text = value; }
        }

        public event EventHandler SetTimeToPowerOff
        {
            add { setTtpoButton.Click += value; }
            remove { setTtpoButton.Click -= value; }
        }

        public event EventHandler SquawkOn;
        public event EventHandler SquawkOff;
        public bool Squawk
        {
            // The handler is detached around the assignment so that reflecting device state does
            // not fire SquawkOn or SquawkOff back at the device.
            set
            {
                DisableSquawkChangedEvents();
                squawkCheckBox.Checked = value;
                EnableSquawkChangedEvents();
            }
        }

        public event EventHandler PowerOff
        {
            add { powerOffButton.Click += value; }
            remove { powerOffButton.Click -= value; }
        }

        public event EventHandler ResetToDefaults
        {
            add { resetDefButton.Click += value; }
            remove { resetDefButton.Click -= value; }
        }

        public event EventHandler ResetErrors
        {
            add { resetErrorsButton.Click += value; }
            remove { resetErrorsButton.Click -= value; }
        }

        public event EventHandler USBCompliantOn;
        public event EventHandler USBCompliantOff;
        public bool USBCompliant
        {
            set
            {
                // Same detach and reattach pattern as Squawk; without it, showing the device's
                // value would raise USBCompliantOn or USBCompliantOff.
                DisableCompliantChangedEvents();
                usbCompliantCheckBox.Checked = value;
                EnableCompliantChangedEvents();
            }
        }

        public string Communication
        {
            set { communicationViaLabel.Text = value; }
        }

        public bool SquawkIndeterminate
        {
            // Setting false does nothing. Indeterminate makes Checked read true, so CheckedChanged
            // could fire; the handler is detached so no SquawkOn follows.
            set
            {
                if (value)
                {
                    DisableSquawkChangedEvents();
                    squawkCheckBox.CheckState = CheckState.Indeterminate;
                    EnableSquawkChangedEvents();
                }
            }
        }

        public bool USBCompliantIndeterminate
        {
            // Only true has an effect. Indeterminate is set with the handler detached, so no
            // USBCompliantOn is raised.
            set
            {
                if (value)
                {
                    DisableCompliantChangedEvents();
                    usbCompliantCheckBox.CheckState = CheckState.Indeterminate;
                    EnableCompliantChangedEvents();
                }
            }
        }

        public bool CDPolarityReversedIndeterminate
        {
            // Only true has an effect. As with the other checkboxes, the handler is detached first
            // so no CDPolarityReversedOn is raised.
            set
            {
                if (value)
                {
                    DisableCDPolarityReversedChangedEvents();
                    cdPolarityReversedCheckBox.CheckState = CheckState.Indeterminate;
                    EnableCDPolarityReversedChangedEvents();
                }
            }
        }

        public event EventHandler CDPolarityReversedOn;
        public event EventHandler CDPolarityReversedOff;
        public bool CDPolarityReversed
        {
            set
            {
                DisableCDPolarityReversedChangedEvents();
                cdPolarityReversedCheckBox.Checked = value;
                EnableCDPolarityReversedChangedEvents();
            }
        }

        public string[] SensitivityList
        {
            // AddRange appends without clearing, so assigning the list twice duplicates the
            // entries. Fill the list before setting Sensitivity, whose index refers to these
            // items.
            set{ sensitivityComboBox.Items.AddRange(value);}
        }

        public int Sensitivity
        {
            // Returns -1 when nothing is selected.
            get { return sensitivityComboBox.SelectedIndex; }
            set 
            {
                DisableSensitivityChangedEvents();
                // -1 clears the selection; any index past the item count throws
                // ArgumentOutOfRangeException. The handler is already detached and is reattached
                // only if the assignment succeeds.
                sensitivityComboBox.SelectedIndex = value;
                EnableSensitivityChangedEvents();
            }
        }
        public event EventHandler SensitivityChanged;

        public string[] OutputGainList
        {
            // Appends to the existing items, like SensitivityList; populate it before setting
            // OutputGain.
            set { gainComboBox.Items.AddRange(value); }
        }

        public int OutputGain
        {
            // Index into the gain list, or -1 when nothing is selected.
            get { return gainComboBox.SelectedIndex; }
            set
            {
                DisableGainChangedEvents();
                gainComboBox.SelectedIndex = value;
                EnableGainChangedEvents();
            }
        }
       public event EventHandler OutputGainChanged;

        // Events Handlers ....
        private void usbCompliantCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // A single CheckedChanged is split into On or Off by the new state; sender is the
            // checkbox.
            if (usbCompliantCheckBox.Checked)
                FireEvent(USBCompliantOn, sender, e);
            else
                FireEvent(USBCompliantOff, sender, e);
        }

        private void squawkCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (squawkCheckBox.Checked)
                FireEvent(SquawkOn, sender, e);
            else
                FireEvent(SquawkOff, sender, e);
        }

        private void cdPolarityReversedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (cdPolarityReversedCheckBox.Checked)
                FireEvent(CDPolarityReversedOn, sender, e);
            else
                FireEvent(CDPolarityReversedOff, sender, e);
        }

        private void sensitivityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Subscribers read the new index through the Sensitivity getter.
            FireEvent(SensitivityChanged, sender, e);
        }

        private void gainComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Subscribers read the new index through the OutputGain getter.
            FireEvent(OutputGainChanged, sender, e);
        }

        private void FireEvent(EventHandler e, object sender, EventArgs args)
        {
            // A null delegate means no one subscribed, so the call is skipped rather than
            // throwing.
            if (e != null)
                e(sender, args);
        }
        // Event Handling Helper methods ....
        private void EnableSquawkChangedEvents()
        {
            squawkCheckBox.CheckedChanged += squawkCheckBox_CheckedChanged;
        }
        private void DisableSquawkChangedEvents()
        {
            // Removing a handler that is not attached is a no-op, so a Disable without a prior
            // Enable is harmless.
            squawkCheckBox.CheckedChanged -= squawkCheckBox_CheckedChanged;
        }
        private void EnableCompliantChangedEvents()
        {
            usbCompliantCheckBox.CheckedChanged += usbCompliantCheckBox_CheckedChanged;
        }
        private void DisableCompliantChangedEvents()
        {
            usbCompliantCheckBox.CheckedChanged -= usbCompliantCheckBox_CheckedChanged;
        }
        private void EnableSensitivityChangedEvents()
        {
            sensitivityComboBox.SelectedIndexChanged += sensitivityComboBox_SelectedIndexChanged;
        }
        private void DisableSensitivityChangedEvents()
        {
            sensitivityComboBox.SelectedIndexChanged -= sensitivityComboBox_SelectedIndexChanged;
        }
        private void EnableCDPolarityReversedChangedEvents()
        {
            cdPolarityReversedCheckBox.CheckedChanged += cdPolarityReversedCheckBox_CheckedChanged;
        }
        private void DisableCDPolarityReversedChangedEvents()
        {
            cdPolarityReversedCheckBox.CheckedChanged -= cdPolarityReversedCheckBox_CheckedChanged;
        }
        private void EnableGainChangedEvents()
        {
            gainComboBox.SelectedIndexChanged += gainComboBox_SelectedIndexChanged;
        }
        private void DisableGainChangedEvents()
        {
            gainComboBox.SelectedIndexChanged -= gainComboBox_SelectedIndexChanged;
        }
        #region IProgressCallback Members
        public void Begin(int minimum, int maximum)
        {
            // The range is ignored; this panel shows only a busy state, not progress.
            Begin();
        }

        public void Begin()
        {
            // A call from a worker thread is re-posted to the UI thread with a blocking Invoke,
            // because the controls may only be touched from the thread that owns them.
            if (this.InvokeRequired)
            {
                Invoke(new MethodInvoker(Begin));
            }
            else
            {
                // All five action buttons are disabled so no second device command can start while
                // one runs; End enables the same five.
                Parent.Cursor = Cursors.WaitCursor;
                readStatusButton.Enabled = false;
                resetDefButton.Enabled = false;
                resetErrorsButton.Enabled = false;
                powerOffButton.Enabled = false;
                setTtpoButton.Enabled = false;
            }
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
            // Always false, so an operation reporting through this panel is never asked to stop.
            get { return false; }
        }

        public void End()
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the buttons are re-enabled on the UI
                // thread.
                Invoke(new MethodInvoker(End));
            }
            else
            {
                Parent.Cursor = Cursors.Default;
                readStatusButton.Enabled = true;
                resetDefButton.Enabled = true;
                resetErrorsButton.Enabled = true;
                powerOffButton.Enabled = true;
                setTtpoButton.Enabled = true;
            }
        }

        public void End(DialogResult dialogResult)
        {
            // The dialog result is ignored; the panel's state is restored the same way whatever
            // the outcome.
            End();
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SilProofTemperatureTestPlugin.Properties;

namespace SilProofTemperatureTestPlugin.Steps.SensorDisconectTest
{
    /// <summary>
    /// Screen of the sensor disconnection test: the wiring diagram, one row per circuit with its
    /// state, the operator's instruction and the start button. The test runs on a worker thread, so
    /// every member hands its work to the UI thread.
    /// </summary>
    public partial class SensorTestView : UserControl, ISensorTestView
    {
        public SensorTestView()
        {
            InitializeComponent();
            btnStart.Click += (sender, args) => OnStartTest?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler OnStartTest;

        public bool StartButtonEnable
        {
            get { return btnStart.Enabled; }
            set { OnUiThread(() => btnStart.Enabled = value); }
        }

        public void BeginStep(int stepId)
        {
            OnUiThread(() =>
            {
                lvCircuits.Items[stepId].SubItems[1].Text = TestStatus.InProgress.GetDescription();
                lvCircuits.Items[stepId].Selected = true;
            });
        }

        public void DisconnectMessage(int circuit, int oldCircuit = -1)
        {
            OnUiThread(() => lblMessage.Text = string.Format(Resources.SensorTestView_DisconnectMessage_CircuitDisconect, circuit));
        }

        public void SetStep(int stepId, TestStatus status)
        {
            OnUiThread(() =>
            {
                var cell = lvCircuits.Items[stepId].SubItems[1];
                cell.Text = status.GetDescription();
                cell.ForeColor = status == TestStatus.Failed ? Color.Red : SystemColors.WindowText;
            });
        }

        public void SetTestParam(Bitmap image, IList<int> connectionList)
        {
            OnUiThread(() =>
            {
                pictConnection.Image = image;
                lblMessage.Text = string.Empty;
                lvCircuits.Items.Clear();
                foreach (var circuit in connectionList)
                {
                    var item = new ListViewItem(Resources.SensorCircuteNumber + " " + circuit) { UseItemStyleForSubItems = false };
                    item.SubItems.Add(TestStatus.NotRun.GetDescription());
                    lvCircuits.Items.Add(item);
                }
            });
        }

        /// <summary>
        /// Blocks the test until the operator has connected the circuit again and pressed OK.
        /// </summary>
        public void WaitOnConnectMessage(int oldCircuit)
        {
            OnUiThread(() =>
            {
                lblMessage.Text = string.Empty;
                MessageBox.Show(this, string.Format(Resources.SensorTestView_DisconnectMessage_WaitOnConnect, oldCircuit), Resources.SensorTest_TestDescription, MessageBoxButtons.OK);
            });
        }

        private void OnUiThread(Action action)
        {
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }
    }
}
